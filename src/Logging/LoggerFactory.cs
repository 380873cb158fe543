/*
 * Hands out ILogger instances that write through NLog, from one shared static factory.
 */
using Garretor.Logging.NLog;

using Microsoft.Extensions.Logging;

namespace Garretor.Logging;

/// <summary>
/// 程序的日志工厂：每个类别一个写入 NLog 的 ILogger，输出目标见 NLog.config。
/// </summary>
public class LoggerFactory
{
    public static LoggerFactory Instance { get; } = new LoggerFactory();

    /// <summary>
    /// The logger's category is T's full type name, so each class logs under its own name.
    /// </summary>
    public ILogger CreateLogger<T>() => new NLogLogger(global::NLog.LogManager.GetLogger(typeof(T).FullName));
}
