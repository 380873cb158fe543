/*
 * Process-wide registry of manager objects by name; GetManager returns the object stored under a
 * name, cast to T.
 */
using System.Collections.Concurrent;

namespace Garretor.Dispenser;

/// <summary>
/// 按名称登记的数据管理器。
/// </summary>
public class GlobalManager
{
    public static GlobalManager Instance { get; } = new GlobalManager();

    private readonly ConcurrentDictionary<string, object> _managers = new ConcurrentDictionary<string, object>();

    public void Register(string name, object manager)
    {
        // Setting the indexer replaces any earlier entry, so each new test Db registers over the
        // one before it.
        this._managers[name] = manager;
    }

    /// <summary>
    /// 以 name 登记的管理器，没有时为 null。
    /// </summary>
    public T GetManager<T>(string name) where T : class
    {
        // `as T` yields null when the stored object is not a T, which is the same result as a name
        // that was never registered.
        return this._managers.TryGetValue(name, out var manager) ? manager as T : null;
    }
}
