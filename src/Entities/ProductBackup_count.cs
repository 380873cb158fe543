namespace Garretor.ProductBackup.Entities;

/// <summary>
/// 一个配方的备份数：Id 是配方行的 Id。
/// </summary>
public class ProductBackup_count
{
    public long Id { get; set; }
    public long Count { get; set; }
}
