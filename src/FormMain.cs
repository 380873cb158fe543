/*
 * The main window stacks the recipe control and the backup control in the same area and switches
 * between them by visibility. It forwards a revert requested from the backup list to the recipe
 * control, and refreshes both controls afterwards. It also runs the compare flow: store the first
 * pick, enter select mode, reject the same recipe, report the pair, then leave select mode.
 */
using System.Windows.Forms;

using Garretor.Product.Entities;
using Garretor.Windows.Forms;

namespace Garretor.ProductBackup.UI;

/// <summary>
/// 主窗口：配方列表和备份列表，两者的回调在此连接。
/// </summary>
public partial class FormMain : Form
{
    /// <summary>
    /// 比对时先选的配方。
    /// </summary>
    private Product_view _compareFirst = null;

    public FormMain()
    {
        this.InitializeComponent();

        // Under Mono, DataGridView.AutoResizeRowHeadersWidth throws on an empty grid, which ends
        // UcProduct's Load before its first RefreshData, so the window loads the list once shown.
        this.Shown += (sender, e) => this.ucProduct.RefreshData();

        this.ucProduct.OnViewProductBackup = id =>
        {
            this.ucBackup.SetProductId(id);
            this.ucProduct.Visible = false;
            this.ucBackup.Visible = true;
        };
        this.ucBackup.OnReturn = () =>
        {
            this.ucBackup.Visible = false;
            this.ucProduct.Visible = true;
        };
        // The returned task is discarded, so the backup list's callback returns without waiting
        // for the revert to finish.
        this.ucBackup.OnRevert = (productId, backupId, items, save) => _ = this.ucProduct.RevertDataAsync(productId, backupId, items, save);
        this.ucProduct.OnRevertFinished = () =>
        {
            this.ucProduct.RefreshData();
            this.ucBackup.RefreshData();
        };

        this.ucProduct.OnCompare = first =>
        {
            // A null first pick leaves the control out of select mode, and nothing is stored.
            if (first is null)
                return;
            this._compareFirst = first;
            this.ucProduct.SetSelectMode(true);
        };
        // Returns true for the first pick's own Id, so a recipe cannot be compared with itself.
        // With no stored pick, `?.` gives null and the comparison is false.
        this.ucProduct.IsSelectDuplicated += id => id == this._compareFirst?.Id;
        this.ucProduct.OnSelectConfirm = second =>
        {
            this.ShowMsg($"比对配方：{this._compareFirst.ProductName}（ID:{this._compareFirst.Id}）与 {second.ProductName}（ID:{second.Id}）", "比对", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.ucProduct.SetSelectMode(false);
        };
        this.ucProduct.OnSelectCancel = () => this.ucProduct.SetSelectMode(false);
    }
}
