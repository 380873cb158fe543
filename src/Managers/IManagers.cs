using System.Collections.Generic;
using System.Threading.Tasks;

using Garretor.Entities;
using Garretor.Product.Entities;
using Garretor.ProductBackup.Entities;
using Garretor.Repositories;

namespace Garretor.Product.Managers;

public interface IProductManager : IRepository<Product_row>
{
    /// <summary>
    /// 按 Id 保存配方，返回受影响的行数。
    /// </summary>
    Task<int> UpdateProductAsync(Product_row row);
}

public interface IProductBackupManager : IRepository<ProductBackup_row>
{
    /// <summary>
    /// 保存备份，把新 Id 和备份时间写回 row。
    /// </summary>
    Task InsertAsync(ProductBackup_row row);

    /// <summary>
    /// 每个配方（Id 为配方行的 Id）的备份数。
    /// </summary>
    Task<List<ProductBackup_count>> GetCountByIdAsync();
}

public interface IUserManager : IRepository<User_row>
{
}

public interface IProductLogManager : IRepository<ProductLog_row>
{
}
