/*
 * Per-test database. It creates a fresh temp SQLite file, registers the managers on it, and offers
 * raw SQL helpers to seed rows. Dispose clears pooled connections before deleting the file.
 */
using System;
using System.IO;

using Dapper;

using Garretor.Dispenser;
using Garretor.Dispenser.Managers.SQLiteManagers;

using Microsoft.Data.Sqlite;

namespace Garretor.ProductBackup.Tests;

/// <summary>
/// A temporary database with the program's four managers registered on it, as Program.Main does.
/// </summary>
internal sealed class Db : IDisposable
{
    /// <summary>
    /// The GUID gives each instance its own file, so tests never see each other's rows.
    /// </summary>
    public readonly string File = Path.Combine(Path.GetTempPath(), $"productbackup-{Guid.NewGuid():N}.db");
    public readonly ProductManager Products;
    public readonly ProductBackupManager Backups;

    public Db()
    {
        this.Products = new ProductManager(this.File);
        this.Backups = new ProductBackupManager(this.File);
        // These replace any earlier registrations, so code that fetches managers from
        // GlobalManager works on this file.
        GlobalManager.Instance.Register("ProductManager", this.Products);
        GlobalManager.Instance.Register("ProductBackupManager", this.Backups);
        GlobalManager.Instance.Register("UserManager", new UserManager(this.File));
        GlobalManager.Instance.Register("ProductLogManager", new ProductLogManager(this.File));
    }

    public T Scalar<T>(string sql, object param = null)
    {
        using var connection = new SqliteConnection($"Data Source={this.File}");
        return connection.ExecuteScalar<T>(sql, param);
    }

    /// <summary>
    /// Appends last_insert_rowid() to the statement, so Scalar returns the new row's Id from the
    /// same connection.
    /// </summary>
    public long Insert(string sql, object param = null) => this.Scalar<long>(sql + "; SELECT last_insert_rowid();", param);

    /// <summary>
    /// Values are derived from name. For "A", ProductID is "ID-A" and DT is "dt-A". HR is fixed to
    /// 'hr-now', and LoadTime and SaveTime equal created.
    /// </summary>
    public long AddProduct(string name, DateTime created) => this.Insert(
        "INSERT INTO Product (CreationTime, ProductID, ProductName, DT, HR, LoadTime, SaveTime) VALUES (@created, @id, @name, @dt, 'hr-now', @created, @created)",
        new { created, id = "ID-" + name, name, dt = "dt-" + name });

    /// <summary>
    /// Backups get HR 'hr-old', which differs from a product's 'hr-now'. By default the user Id is
    /// 0 and there is no log.
    /// </summary>
    public long AddBackup(long productRowId, DateTime time, string name, long userId = 0, long? logId = null) => this.Insert(
        "INSERT INTO ProductBackup (CreationTime, ProductRowId, ProductCreationTime, ProductID, ProductName, DT, HR, LoadTime, SaveTime, BackupUserId, BackupLogId) " +
        "VALUES (@time, @productRowId, @time, @id, @name, @dt, 'hr-old', @time, @time, @userId, @logId)",
        new { time, productRowId, id = "ID-" + name, name, dt = "dt-" + name, userId, logId });

    public void Dispose()
    {
        // Pooled connections stay open after dispose and hold the file, so the pools are cleared
        // before Delete.
        SqliteConnection.ClearAllPools();
        System.IO.File.Delete(this.File);
    }
}
