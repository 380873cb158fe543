/*
 * Drives recipe reverts through the main form and through UcProduct.RevertDataAsync against a test
 * database. The tests check which Product fields are copied back from a backup, when a safety
 * backup of the current values is added first, which message boxes appear and when
 * OnRevertFinished fires. Each test builds its own Db, shows FormMain on the shared UI thread,
 * answers each box in order with Ui.Answer and disposes the form at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Garretor.Product.Entities;
using Garretor.ProductBackup.UI;
using Garretor.ProductBackup.UI.UserControls;

using Xunit;

namespace Garretor.ProductBackup.Tests;

public class RevertTests
{
    private static readonly DateTime Day = new DateTime(2026, 3, 1);

    /// <summary>
    /// Joins ProductName, DT and HR with slashes so one assert checks all three fields; the asserts
    /// expect a fresh product "A" to read A/dt-A/hr-now and its backup "A-old" to carry dt-A-old
    /// and hr-old.
    /// </summary>
    private static string Recipe(Db db, long id) =>
        db.Scalar<string>("SELECT ProductName || '/' || DT || '/' || HR FROM Product WHERE Id = @id", new { id });

    private static long BackupCount(Db db) => db.Scalar<long>("SELECT COUNT(*) FROM ProductBackup");

    [Fact]
    public void RevertCopiesTheTickedItemsAfterASafetyBackup()
    {
        using var db = new Db();
        var a = db.AddProduct("A", Day);
        db.AddBackup(a, Day.AddDays(1), "A-old");

        var form = Ui.ShowMain();
        var ucProduct = Ui.Find<UcProduct>(form, "ucProduct");
        var ucBackup = Ui.Find<UcBackup>(form, "ucBackup");
        var products = Ui.Grid(ucProduct);
        Ui.WaitFor(() => products.Rows.Count == 1, "the recipe list");
        // Posted rather than invoked so the test thread keeps going; the next wait expects this
        // click on column 7 of A's row to show A's backups.
        Ui.Raise(products, "OnCellContentClick", 7, 0);
        var backups = Ui.Grid(ucBackup);
        Ui.WaitFor(() => ucBackup.Visible && backups.Rows.Count == 1, "A's backups");

        // With no backup selected, the revert button only warns.
        Ui.Run(() => backups.ClearSelection());
        Ui.Click(ucBackup, "btnRevert");
        Ui.Answer(DialogResult.OK, out var text);
        Assert.Contains("请先选择一个备份!", text);

        Ui.Select(backups, 0);
        Ui.Click(ucBackup, "btnRevert");
        // OK on the confirmation box leads to FormBackupConfirm, where only the ticked items are
        // reverted.
        Assert.Equal("回退确认", Ui.Answer(DialogResult.OK));
        Ui.WaitFor(() => Ui.Modal() is FormBackupConfirm, "the revert choice");
        var confirm = Ui.Modal();
        Ui.Run(() =>
        {
            Ui.Find<CheckBox>(confirm, "chbProductName").Checked = true;
            Ui.Find<CheckBox>(confirm, "chbProductDT").Checked = true;
        });
        Ui.Click(confirm, "btnConfirm");
        Assert.Equal("消息", Ui.Answer());
        // The safety backup is the second ProductBackup row, hence Id 2, and the list shows it
        // first with SN 1.
        Ui.WaitFor(() => Ui.Rows<ProductBackup_view>(backups).FirstOrDefault() is { SN: 1, Id: 2 }, "the safety backup atop the backup list");

        // Name and DT come from the backup while the unticked HR keeps its value; the safety
        // backup holds the values from before the revert.
        Assert.Equal("A-old/dt-A-old/hr-now", Recipe(db, a));
        Assert.Equal("A/dt-A/hr-now", db.Scalar<string>("SELECT ProductName || '/' || DT || '/' || HR FROM ProductBackup WHERE Id = 2 AND ProductRowId = @a", new { a }));
        Ui.WaitFor(() => Ui.Rows<Product_view>(products).Single() is { ProductName: "A-old", BackupCount: 2 }, "the refreshed recipe list");
        Ui.Run(form.Dispose);
    }

    [Fact]
    public void WithoutSaveNoBackupIsAddedWithNoItemNothingIsSavedAndTheTaskEndsAfterTheRevert()
    {
        using var db = new Db();
        var a = db.AddProduct("A", Day);
        var backup = db.AddBackup(a, Day.AddDays(1), "A-old");
        var form = Ui.ShowMain();
        var ucProduct = Ui.Find<UcProduct>(form, "ucProduct");
        var finished = 0;
        Ui.Run(() => ucProduct.OnRevertFinished += () => finished++);

        // Without the fourth argument no safety backup is written, so the count stays 1 while only
        // HR is copied.
        Ui.Run(() => ucProduct.RevertDataAsync(a, backup, new List<string> { "HR" }));
        Assert.Equal("消息", Ui.Answer());
        Assert.Equal("A/dt-A/hr-old", Recipe(db, a));
        Assert.Equal(1, BackupCount(db));
        Assert.Equal(1, finished);

        // An empty item list only warns: the row is untouched and OnRevertFinished is not raised.
        Ui.Run(() => ucProduct.RevertDataAsync(a, backup, new List<string>(), true));
        Ui.Answer(DialogResult.OK, out var text);
        Assert.Contains("没有选择要变更的内容", text);
        Assert.Equal("A/dt-A/hr-old", Recipe(db, a));
        Assert.Equal(1, finished);

        // With a safety backup the returned task, too, ends only when the revert has finished.
        var revert = Ui.Run(() => ucProduct.RevertDataAsync(a, backup, new List<string> { "DT" }, true));
        Ui.WaitFor(() => Ui.Modal() != null, "回退成功");
        // The task must still be running while the success box is open, and completes only once it
        // is answered.
        Assert.False(revert.IsCompleted);
        Ui.Answer();
        Ui.WaitFor(() => revert.IsCompleted, "the revert task");
        Assert.Equal(2, finished);
        Ui.Run(form.Dispose);
    }

    [Fact]
    public void UnknownIdsAndFailedWritesChangeNothing()
    {
        using var db = new Db();
        var a = db.AddProduct("A", Day);
        var backup = db.AddBackup(a, Day.AddDays(1), "A-old");
        var form = Ui.ShowMain();
        var ucProduct = Ui.Find<UcProduct>(form, "ucProduct");
        var items = new List<string> { "ProductName", "DT", "HR" };

        Ui.Run(() => ucProduct.RevertDataAsync(a, 99, items, true));
        Assert.Equal("异常", Ui.Answer(DialogResult.OK, out var text));
        Assert.Contains("99不存在", text);

        Ui.Run(() => ucProduct.RevertDataAsync(99, backup, items, true));
        Ui.Answer(DialogResult.OK, out text);
        Assert.Contains("99不存在", text);

        // This trigger makes ProductBackup inserts fail, so the safety backup cannot be written
        // and the revert is cancelled.
        db.Insert("CREATE TRIGGER full BEFORE INSERT ON ProductBackup BEGIN SELECT RAISE(FAIL, 'disk full'); END");
        Ui.Run(() => ucProduct.RevertDataAsync(a, backup, items, true));
        Ui.Answer(DialogResult.OK, out text);
        Assert.Contains("回退取消", text);

        // Subscribed only here, so finished counts just the last revert.
        var finished = 0;
        Ui.Run(() => ucProduct.OnRevertFinished += () => finished++);
        // Now the Product update fails instead; without a safety backup this gives two boxes in
        // turn, and OnRevertFinished is still raised.
        db.Insert("DROP TRIGGER full; CREATE TRIGGER locked BEFORE UPDATE ON Product BEGIN SELECT RAISE(FAIL, 'locked'); END");
        Ui.Run(() => ucProduct.RevertDataAsync(a, backup, items));
        Assert.Equal("异常", Ui.Answer(DialogResult.OK, out text));
        Assert.Contains("数据库更新失败!", text);
        Ui.Answer(DialogResult.OK, out text);
        Assert.Contains("回退操作失败!", text);
        Ui.WaitFor(() => finished == 1, "OnRevertFinished");

        // After all four failures the recipe is unchanged and only the original backup exists.
        Assert.Equal("A/dt-A/hr-now", Recipe(db, a));
        Assert.Equal(1, BackupCount(db));
        Ui.Run(form.Dispose);
    }
}
