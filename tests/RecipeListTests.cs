/*
 * UI tests on the main window over a seeded Db. They cover which recipes the list shows, their
 * order and numbering, backup counts, refresh, and moving to one recipe's backups and back.
 */
using System;
using System.Linq;

using Garretor.Product.Entities;
using Garretor.ProductBackup.UI.UserControls;

using Xunit;

namespace Garretor.ProductBackup.Tests;

public class RecipeListTests
{
    private static readonly DateTime Day = new DateTime(2026, 3, 1);

    [Fact]
    public void ShowsTheFiftyNewestRecipesWithSnAndBackupCounts()
    {
        using var db = new Db();
        // 51 recipes, R0 to R50, dated Day plus i days, so R50 is the newest and R0 the oldest.
        var ids = Enumerable.Range(0, 51).Select(i => db.AddProduct("R" + i, Day.AddDays(i))).ToList();
        db.AddBackup(ids[50], Day, "B1");
        db.AddBackup(ids[50], Day, "B2");
        db.AddBackup(ids[49], Day, "B3");

        var form = Ui.ShowMain();
        var grid = Ui.Grid(Ui.Find<UcProduct>(form, "ucProduct"));
        // Only 50 of the 51 recipes appear, so the oldest, R0, is left out.
        Ui.WaitFor(() => grid.Rows.Count == 50, "the recipe list");
        var rows = Ui.Rows<Product_view>(grid);

        // SN runs 1 to 50 in row order.
        Assert.Equal(Enumerable.Range(1, 50), rows.Select(x => x.SN));
        // Newest first: R50 down to R1.
        Assert.Equal(Enumerable.Range(1, 50).Select(i => "R" + i).Reverse(), rows.Select(x => x.ProductName));
        // R50 has two backups, R49 has one and R48 has none, so a recipe without backups shows 0.
        Assert.Equal(new long[] { 2, 1, 0 }, rows.Take(3).Select(x => x.BackupCount));

        // A newer recipe added after the first load must head the list once refresh is clicked.
        db.AddProduct("R51", Day.AddDays(51));
        Ui.Click(Ui.Find<UcProduct>(form, "ucProduct"), "btnRefresh");
        Ui.WaitFor(() => Ui.Rows<Product_view>(grid)[0].ProductName == "R51", "the refreshed list");
        Ui.Run(form.Dispose);
    }

    [Fact]
    public void BackupCountClickOpensThatRecipesBackupsAndReturnGoesBack()
    {
        using var db = new Db();
        var a = db.AddProduct("A", Day);
        var b = db.AddProduct("B", Day.AddDays(1));
        // A user row and a log row are inserted so that A-old can name them; Insert returns their
        // Ids.
        var user = db.Insert("INSERT INTO User (CreationTime, Name) VALUES (@Day, '张工')", new { Day });
        var log = db.Insert("INSERT INTO ProductLog (CreationTime, Log) VALUES (@Day, '换胶前备份')", new { Day });
        db.AddBackup(a, Day.AddDays(2), "A-old", user, log);
        db.AddBackup(b, Day.AddDays(3), "B-1");
        db.AddBackup(a, Day.AddDays(4), "A-new");

        var form = Ui.ShowMain();
        var ucProduct = Ui.Find<UcProduct>(form, "ucProduct");
        var ucBackup = Ui.Find<UcBackup>(form, "ucBackup");
        var products = Ui.Grid(ucProduct);
        Ui.WaitFor(() => products.Rows.Count == 2, "the recipe list");
        // Row 1 is A, because B is newer and comes first.
        Ui.Raise(products, "OnCellContentClick", 7, 1);

        var backups = Ui.Grid(ucBackup);
        // Only A's two backups may show, so B-1 is excluded by recipe.
        Ui.WaitFor(() => ucBackup.Visible && !ucProduct.Visible && backups.Rows.Count == 2, "A's backups");
        var rows = Ui.Rows<ProductBackup_view>(backups);
        // Newest backup first: A-new gets SN 1 and A-old gets SN 2.
        Assert.Equal(new[] { (1, "A-new"), (2, "A-old") }, rows.Select(x => (x.SN, x.ProductName)));
        // A-new was added with user 0 and no log, so both values are null. A-old shows the
        // inserted user's name and log text.
        Assert.Equal(new[] { null, "张工" }, rows.Select(x => x.BackupUserName));
        Assert.Equal(new[] { null, "换胶前备份" }, rows.Select(x => x.Log));

        // A backup added after the list was shown appears only after refresh, giving three rows.
        db.AddBackup(a, Day.AddDays(5), "A-newest");
        Ui.Click(ucBackup, "btnRefresh");
        Ui.WaitFor(() => backups.Rows.Count == 3, "the refreshed backups");

        Ui.Click(ucBackup, "btnReturn");
        Ui.WaitFor(() => ucProduct.Visible && !ucBackup.Visible, "the recipe list again");
        Ui.Run(form.Dispose);
    }
}
