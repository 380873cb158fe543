/*
 * Checks the select modes of the recipe list and the backup list: which buttons are visible, the
 * warnings for no selection or for picking the same item twice, and the callbacks raised on
 * confirm and cancel. The recipe test enters select mode through the compare button and leaves it
 * with a double-click that names both recipes. The backup test hosts UcBackup alone in a plain
 * form, where it lists every backup.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Garretor.Product.Entities;
using Garretor.ProductBackup.UI;
using Garretor.ProductBackup.UI.UserControls;

using Xunit;

namespace Garretor.ProductBackup.Tests;

public class SelectModeTests
{
    private static readonly DateTime Day = new DateTime(2026, 3, 1);

    /// <summary>
    /// Reads Visible on the UI thread that owns the control.
    /// </summary>
    private static bool Shown(Control list, string button) => Ui.Run(() => Ui.Find<Button>(list, button).Visible);

    [Fact]
    public void CompareThenSelectAnotherRecipeNamesBoth()
    {
        using var db = new Db();
        db.AddProduct("A", Day);
        db.AddProduct("B", Day.AddDays(1));
        var form = Ui.Run(() =>
        {
            var f = new FormMain();
            ((UcProduct)f.Controls.Find("ucProduct", true).Single()).SetSelectMode(true);
            f.Show();
            return f;
        });
        var ucProduct = Ui.Find<UcProduct>(form, "ucProduct");
        var grid = Ui.Grid(ucProduct);
        Ui.WaitFor(() => grid.Rows.Count == 2, "the recipe list");
        Assert.True(Shown(ucProduct, "btnSelectCancel") && !Shown(ucProduct, "btnCompare"));
        Ui.Click(ucProduct, "btnSelectCancel");
        Ui.WaitFor(() => Shown(ucProduct, "btnCompare") && !Shown(ucProduct, "btnSelectCancel"), "select mode to end");

        // With no current recipe the compare click must do nothing.
        Ui.Run(() => grid.CurrentCell = null);
        Ui.Click(ucProduct, "btnCompare");
        // An empty Invoke is queued behind the posted click, so the click has been handled before
        // the assert.
        Ui.Run(() => { });
        Assert.True(Shown(ucProduct, "btnCompare"));

        Ui.Select(grid, 1);
        Ui.Click(ucProduct, "btnCompare");
        Ui.WaitFor(() => Shown(ucProduct, "btnSelectConfirm"), "select mode");
        Assert.True(Shown(ucProduct, "btnSelectCancel"));
        Assert.False(Shown(ucProduct, "btnCompare") || Shown(ucProduct, "btnDescribe"));

        // The recipe chosen for comparing is still current, so confirming it warns about picking
        // the same recipe.
        Ui.Click(ucProduct, "btnSelectConfirm");
        Ui.Answer(DialogResult.OK, out var text);
        Assert.Contains("只能选择不同的配方进行比对!", text);
        Ui.Run(() => grid.CurrentCell = null);
        Ui.Click(ucProduct, "btnSelectConfirm");
        Ui.Answer(DialogResult.OK, out text);
        Assert.Contains("请先选择一个配方!", text);

        Ui.Select(grid, 0);
        // Double-clicking another row confirms like the button, and the box names both recipes
        // with their ids.
        Ui.Raise(grid, "OnCellDoubleClick", 2, 0);
        Assert.Equal("比对", Ui.Answer(DialogResult.OK, out text));
        Assert.Contains("A（ID:1）与 B（ID:2）", text);
        Ui.WaitFor(() => Shown(ucProduct, "btnCompare"), "select mode to end");
        Ui.Run(form.Dispose);
    }

    [Fact]
    public void BackupListWithoutRecipeListsAllAndSelectsTheCurrentBackup()
    {
        using var db = new Db();
        var a = db.AddProduct("A", Day);
        var b = db.AddProduct("B", Day);
        db.AddBackup(a, Day.AddDays(1), "A-1");
        db.AddBackup(b, Day.AddDays(2), "B-1");
        var (form, ucBackup) = Ui.Run(() =>
        {
            var uc = new UcBackup { Dock = DockStyle.Fill };
            uc.SetSelectMode(true);
            var f = new Form { ClientSize = uc.Size };
            f.Controls.Add(uc);
            f.Show();
            return (f, uc);
        });
        var grid = Ui.Grid(ucBackup);
        Ui.WaitFor(() => grid.Rows.Count == 2, "all backups");
        // With no recipe given the list holds every backup, newest first: B-1 is dated a day after
        // A-1.
        Assert.Equal(new[] { "B-1", "A-1" }, Ui.Rows<ProductBackup_view>(grid).Select(x => x.ProductName));

        ProductBackup_view selected = null;
        long duplicate = 0;
        var cancelled = false;
        Ui.Run(() =>
        {
            ucBackup.OnSelectConfirm = x => selected = x;
            // Duplicate starts at 0, so no backup counts as already chosen until it is set below.
            ucBackup.IsSelectDuplicated += id => id == duplicate;
            ucBackup.OnSelectCancel = () => cancelled = true;
        });
        Assert.True(Shown(ucBackup, "btnSelectConfirm") && Shown(ucBackup, "btnSelectCancel"));
        Assert.False(Shown(ucBackup, "btnRevert"));

        Ui.Select(grid, 1);
        Ui.Click(ucBackup, "btnSelectConfirm");
        Ui.WaitFor(() => selected != null, "the selected backup");
        Assert.Equal("A-1", selected.ProductName);

        // Marking the chosen backup as a duplicate makes a second confirm warn instead of calling
        // OnSelectConfirm, as the null check below shows.
        duplicate = selected.Id;
        selected = null;
        Ui.Click(ucBackup, "btnSelectConfirm");
        Ui.Answer(DialogResult.OK, out var text);
        Assert.Contains("只能选择不同的配方备份进行比对!", text);
        // Both the current cell and the selection are cleared so that no backup counts as
        // selected.
        Ui.Run(() => { grid.CurrentCell = null; grid.ClearSelection(); });
        Ui.Click(ucBackup, "btnSelectConfirm");
        Ui.Answer(DialogResult.OK, out text);
        Assert.Contains("请先选择一个备份!", text);
        Assert.Null(selected);

        Ui.Click(ucBackup, "btnSelectCancel");
        Ui.WaitFor(() => cancelled, "OnSelectCancel");
        Ui.Run(form.Dispose);
    }
}
