/*
 * Per-table managers over SQLiteManager. Each constructor passes the shared database file and its
 * own table name, so all four work on one file. Each method opens its own connection and disposes
 * it on return. Product and ProductBackup add their own SQL, while User and ProductLog only list
 * rows through the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Dapper;

using Garretor.Entities;
using Garretor.Product.Entities;
using Garretor.Product.Managers;
using Garretor.ProductBackup.Entities;

namespace Garretor.Dispenser.Managers.SQLiteManagers;

public class ProductManager : SQLiteManager<Product_row>, IProductManager
{
    public ProductManager(string dbFile) : base(dbFile, "Product") { }

    public async Task<int> UpdateProductAsync(Product_row row)
    {
        using var connection = this.Open();
        // Dapper binds each @name to the row property of the same name. CreationTime is left out
        // of SET, so it keeps its stored value. The result is the affected-row count, which is 0
        // when no row has that Id.
        return await connection.ExecuteAsync(
            "UPDATE Product SET ProductID = @ProductID, ProductName = @ProductName, DT = @DT, HR = @HR, LoadTime = @LoadTime, SaveTime = @SaveTime WHERE Id = @Id", row);
    }
}

public class ProductBackupManager : SQLiteManager<ProductBackup_row>, IProductBackupManager
{
    public ProductBackupManager(string dbFile) : base(dbFile, "ProductBackup") { }

    public async Task InsertAsync(ProductBackup_row row)
    {
        // Any CreationTime the caller set is overwritten with the current time before the insert.
        row.CreationTime = DateTime.Now;
        using var connection = this.Open();
        // Both statements run on this one connection, so last_insert_rowid() returns the Id of the
        // row just inserted, and that Id is written back to row.Id.
        row.Id = await connection.ExecuteScalarAsync<long>(
            "INSERT INTO ProductBackup (CreationTime, ProductRowId, ProductCreationTime, ProductID, ProductName, DT, HR, LoadTime, SaveTime, BackupUserId, BackupLogId) " +
            "VALUES (@CreationTime, @ProductRowId, @ProductCreationTime, @ProductID, @ProductName, @DT, @HR, @LoadTime, @SaveTime, @BackupUserId, @BackupLogId); SELECT last_insert_rowid();", row);
    }

    public async Task<List<ProductBackup_count>> GetCountByIdAsync()
    {
        using var connection = this.Open();
        // The aliases Id and Count match the ProductBackup_count properties. A recipe with no
        // backups has no group, so it is absent from the result rather than counted as 0.
        return (await connection.QueryAsync<ProductBackup_count>("SELECT ProductRowId AS Id, COUNT(*) AS Count FROM ProductBackup GROUP BY ProductRowId")).ToList();
    }
}

public class UserManager : SQLiteManager<User_row>, IUserManager
{
    public UserManager(string dbFile) : base(dbFile, "User") { }
}

public class ProductLogManager : SQLiteManager<ProductLog_row>, IProductLogManager
{
    public ProductLogManager(string dbFile) : base(dbFile, "ProductLog") { }
}
