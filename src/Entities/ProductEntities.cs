/*
 * Row classes that Dapper fills from, and binds to, the Product and ProductBackup columns by
 * property name. Each view class copies a row field by field and adds values that only the lists
 * display.
 */
using System;

namespace Garretor.Product.Entities;

/// <summary>
/// 配方（表 Product）
/// </summary>
public class Product_row
{
    public long Id { get; set; }
    public DateTime CreationTime { get; set; }
    public string ProductID { get; set; }
    public string ProductName { get; set; }
    public string DT { get; set; }
    public string HR { get; set; }
    public DateTime LoadTime { get; set; }
    /// <summary>
    /// Nullable, so an update can store NULL here; the update test checks this.
    /// </summary>
    public DateTime? SaveTime { get; set; }
}

/// <summary>
/// 配方列表的一行：配方加序号和备份数。
/// </summary>
public class Product_view : Product_row
{
    /// <summary>
    /// Copies each of the eight Product_row properties. A property added to Product_row must also
    /// be copied here, or the view shows its default value.
    /// </summary>
    public Product_view(Product_row row)
    {
        this.Id = row.Id;
        this.CreationTime = row.CreationTime;
        this.ProductID = row.ProductID;
        this.ProductName = row.ProductName;
        this.DT = row.DT;
        this.HR = row.HR;
        this.LoadTime = row.LoadTime;
        this.SaveTime = row.SaveTime;
    }

    public int SN { get; set; }
    public long BackupCount { get; set; }
}

/// <summary>
/// 配方备份（表 ProductBackup）：CreationTime 是备份时间，ProductRowId 是配方行的 Id。
/// </summary>
public class ProductBackup_row
{
    public long Id { get; set; }
    public DateTime CreationTime { get; set; }
    /// <summary>
    /// Holds the Product row's Id. GetCountByIdAsync groups by this column, and the backup list is
    /// filtered by it.
    /// </summary>
    public long ProductRowId { get; set; }
    public DateTime ProductCreationTime { get; set; }
    public string ProductID { get; set; }
    public string ProductName { get; set; }
    public string DT { get; set; }
    public string HR { get; set; }
    public DateTime LoadTime { get; set; }
    public DateTime? SaveTime { get; set; }
    /// <summary>
    /// Not nullable. The test Db inserts 0 when no user row exists, and the backup list then shows
    /// no user name.
    /// </summary>
    public long BackupUserId { get; set; }
    /// <summary>
    /// Null for a backup that has no log; the list then shows a null Log.
    /// </summary>
    public long? BackupLogId { get; set; }
}

/// <summary>
/// 备份列表的一行：备份加序号、备份用户名和备份日志。
/// </summary>
public class ProductBackup_view : ProductBackup_row
{
    /// <summary>
    /// Like Product_view, this must copy every ProductBackup_row property that is added.
    /// </summary>
    public ProductBackup_view(ProductBackup_row row)
    {
        this.Id = row.Id;
        this.CreationTime = row.CreationTime;
        this.ProductRowId = row.ProductRowId;
        this.ProductCreationTime = row.ProductCreationTime;
        this.ProductID = row.ProductID;
        this.ProductName = row.ProductName;
        this.DT = row.DT;
        this.HR = row.HR;
        this.LoadTime = row.LoadTime;
        this.SaveTime = row.SaveTime;
        this.BackupUserId = row.BackupUserId;
        this.BackupLogId = row.BackupLogId;
    }

    public int SN { get; set; }
    public string BackupUserName { get; set; }
    public string Log { get; set; }
}
