using System;

namespace Garretor.Entities;

/// <summary>
/// 用户（表 User）
/// </summary>
public class User_row
{
    public long Id { get; set; }
    public DateTime CreationTime { get; set; }
    public string Name { get; set; }
}

/// <summary>
/// 配方日志（表 ProductLog）
/// </summary>
public class ProductLog_row
{
    public long Id { get; set; }
    public DateTime CreationTime { get; set; }
    public string Log { get; set; }
}
