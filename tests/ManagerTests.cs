/*
 * Tests the SQLite managers directly on a Db file: paging and total count, insert write-back,
 * update by Id, and per-recipe backup counts.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Garretor.Product.Entities;

using Xunit;

namespace Garretor.ProductBackup.Tests;

public class ManagerTests
{
    [Fact]
    public async Task PagesHoldSizeRowsInOrderAndCountAllMatches()
    {
        using var db = new Db();
        // 55 recipes, R0 to R54, each one day newer than the last, so R54 is the newest.
        for (var i = 0; i < 55; i++)
            db.AddProduct("R" + i, new DateTime(2026, 1, 1).AddDays(i));

        // Page 0 skips 0 rows and takes 50. Page 1 skips 50 and takes the remaining 5, R4 down to
        // R0. The total counts all 55 matches, not only the page.
        var (first, total) = await db.Products.GetListAndCountAsync(x => x.Id != 0, x => x.OrderByDescending(y => y.CreationTime), 0, 50);
        var (second, _) = await db.Products.GetListAndCountAsync(x => x.Id != 0, x => x.OrderByDescending(y => y.CreationTime), 1, 50);

        Assert.Equal(55, total);
        Assert.Equal(50, first.Count);
        Assert.Equal("R54", first[0].ProductName);
        Assert.Equal(new[] { "R4", "R3", "R2", "R1", "R0" }, second.Select(x => x.ProductName));

        // When nothing matches, the result is an empty page and a total of 0.
        var (none, noneTotal) = await db.Products.GetListAndCountAsync(x => x.ProductName == "nothing", x => x.OrderBy(y => y.Id), 0, 50);
        Assert.Empty(none);
        Assert.Equal(0, noneTotal);
    }

    [Fact]
    public async Task InsertWritesBackIdAndBackupTime()
    {
        using var db = new Db();
        var product = db.AddProduct("A", new DateTime(2026, 1, 1));
        // This seeded backup takes Id 1 in the fresh file, so the inserted row must get Id 2.
        db.AddBackup(product, new DateTime(2026, 1, 2), "A1");
        var row = new ProductBackup_row { ProductRowId = product, ProductName = "A2", LoadTime = DateTime.Now };

        // Taken before the insert, so the CreationTime that InsertAsync set must fall between this
        // and now.
        var before = DateTime.Now;
        await db.Backups.InsertAsync(row);

        Assert.Equal(2, row.Id);
        Assert.InRange(row.CreationTime, before, DateTime.Now);
        var (stored, _) = await db.Backups.GetListAndCountAsync(x => x.Id == row.Id, x => x.OrderBy(y => y.Id), 0, 50);
        Assert.Equal("A2", stored.Single().ProductName);
        // The stored CreationTime reads back equal to the value written back to the row.
        Assert.Equal(row.CreationTime, stored.Single().CreationTime);
    }

    [Fact]
    public async Task UpdateSavesByIdAndGivesZeroForAMissingId()
    {
        using var db = new Db();
        var id = db.AddProduct("A", new DateTime(2026, 1, 1));
        var (rows, _) = await db.Products.GetListAndCountAsync(x => x.Id == id, x => x.OrderBy(y => y.Id), 0, 50);
        var row = rows.Single();
        row.ProductName = "B";
        // Clearing SaveTime checks that the update stores NULL, which then reads back as a null
        // string.
        row.SaveTime = null;

        Assert.Equal(1, await db.Products.UpdateProductAsync(row));
        Assert.Equal("B", db.Scalar<string>("SELECT ProductName FROM Product WHERE Id = @id", new { id }));
        Assert.Null(db.Scalar<string>("SELECT SaveTime FROM Product WHERE Id = @id", new { id }));

        // No row has Id 99, so the update affects 0 rows.
        row.Id = 99;
        Assert.Equal(0, await db.Products.UpdateProductAsync(row));
    }

    [Fact]
    public async Task CountsBackupsPerRecipe()
    {
        using var db = new Db();
        var a = db.AddProduct("A", new DateTime(2026, 1, 1));
        var b = db.AddProduct("B", new DateTime(2026, 1, 2));
        // C has no backups, so it must be absent from the counts. A gets 2 (A1, A2) and B gets 1.
        db.AddProduct("C", new DateTime(2026, 1, 3));
        db.AddBackup(a, new DateTime(2026, 2, 1), "A1");
        db.AddBackup(b, new DateTime(2026, 2, 2), "B1");
        db.AddBackup(a, new DateTime(2026, 2, 3), "A2");

        // Sorted by Id here, so the check does not depend on the order of GROUP BY output.
        var counts = (await db.Backups.GetCountByIdAsync()).OrderBy(x => x.Id).Select(x => (x.Id, x.Count));

        Assert.Equal(new[] { (a, 2L), (b, 1L) }, counts);
    }
}
