/*
 * Modal dialog around UcBackupConfirm. Its confirm callback stores the ticked item names and the
 * save flag, then sets DialogResult to OK, which closes the dialog; cancel sets Cancel.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Garretor.ProductBackup.UI;

/// <summary>
/// 回退确认：确定时 itemNames 为勾选的回退项，NeedSaveBeforeRevert 为是否回退前自动备份。
/// </summary>
public partial class FormBackupConfirm : Form
{
    public List<string> itemNames = new List<string>();
    public bool NeedSaveBeforeRevert = false;

    public FormBackupConfirm()
    {
        this.InitializeComponent();
        this.ucBackupConfirm.OnConfirm = (items, save) =>
        {
            // The two fields are set before DialogResult, so a caller reads them once ShowDialog
            // returns.
            this.itemNames = items;
            this.NeedSaveBeforeRevert = save;
            this.DialogResult = DialogResult.OK;
        };
        this.ucBackupConfirm.OnCancel = () => this.DialogResult = DialogResult.Cancel;
    }
}
