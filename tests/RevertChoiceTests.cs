/*
 * Tests FormBackupConfirm as a modal dialog. Ticked items and the save flag come back with OK.
 * Confirming with nothing ticked leaves the form open with an error box, and cancel closes it with
 * Cancel.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Garretor.ProductBackup.UI;

using Xunit;

namespace Garretor.ProductBackup.Tests;

public class RevertChoiceTests
{
    private static (FormBackupConfirm, Dictionary<string, object>) Open()
    {
        var result = new Dictionary<string, object>();
        var form = Ui.Run(() => new FormBackupConfirm());
        // ShowDialog blocks until the dialog closes, so its result goes into the dictionary and
        // the tests wait for the "r" key.
        Ui.Post(() => result["r"] = form.ShowDialog());
        Ui.WaitFor(() => form.Visible, "the revert choice");
        return (form, result);
    }

    [Fact]
    public void TickedItemsAndSaveFlagComeBackWithOk()
    {
        var (form, result) = Open();
        Ui.Run(() =>
        {
            Ui.Find<CheckBox>(form, "chbProductName").Checked = true;
            Ui.Find<CheckBox>(form, "chbSaveTime").Checked = true;
            Ui.Find<CheckBox>(form, "chbSaveBeforeRevert").Checked = false;
        });
        Ui.Click(form, "btnConfirm");
        Ui.WaitFor(() => result.ContainsKey("r"), "the dialog to close");

        Assert.Equal(DialogResult.OK, result["r"]);
        // The names come back as SaveTime then ProductName, which is not the order in which they
        // were ticked.
        Assert.Equal(new[] { "SaveTime", "ProductName" }, Ui.Run(() => form.itemNames.ToArray()));
        Assert.False(form.NeedSaveBeforeRevert);
    }

    [Fact]
    public void NothingTickedShowsAnErrorAndCancelClosesWithCancel()
    {
        var (form, result) = Open();
        Ui.Click(form, "btnConfirm");
        // Confirming with no item ticked produces a box captioned 异常, and the form must still be
        // visible afterwards.
        Assert.Equal("异常", Ui.Answer());
        Assert.True(Ui.Run(() => form.Visible));

        // Cancel after that failed confirm must still close the dialog, with DialogResult.Cancel.
        Ui.Click(form, "btnCancel");
        Ui.WaitFor(() => result.ContainsKey("r"), "the dialog to close");
        Assert.Equal(DialogResult.Cancel, result["r"]);
    }
}
