using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Garretor.Repositories;

public interface IRepository<T>
{
    /// <summary>
    /// 符合 predicate 的行按 orderBy 排序后的第 page 页（从 0 起，每页 size 行），以及符合的总行数。
    /// </summary>
    Task<(List<T>, long)> GetListAndCountAsync(Expression<Func<T, bool>> predicate, Func<IQueryable<T>, IOrderedQueryable<T>> orderBy, int page, int size);
}
