namespace Garretor.Windows.Forms;

/// <summary>
/// 数据列表基类：标题栏 pnlTitle（含 lblTitle）在上，数据区 pnlData 占满其余部分。
/// </summary>
public partial class UcDataTable : System.Windows.Forms.UserControl
{
    public UcDataTable()
    {
        this.InitializeComponent();
    }
}
