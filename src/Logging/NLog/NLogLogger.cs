/*
 * Adapts Microsoft.Extensions.Logging calls to one NLog logger. The level is converted by ordinal,
 * the message text comes from the caller's formatter, and the exception is attached to the NLog
 * event.
 */
using System;

using Microsoft.Extensions.Logging;

namespace Garretor.Logging.NLog;

/// <summary>
/// 把 Microsoft.Extensions.Logging 的日志写入一个 NLog Logger。
/// </summary>
public class NLogLogger : ILogger
{
    private readonly global::NLog.Logger _logger;

    public NLogLogger(global::NLog.Logger logger)
    {
        this._logger = logger;
    }

    public IDisposable BeginScope<TState>(TState state) => null;

    // LogLevel Trace..None and NLog's Trace..Off share the ordinals 0..6.
    public bool IsEnabled(LogLevel logLevel) => this._logger.IsEnabled(global::NLog.LogLevel.FromOrdinal((int)logLevel));

    /// <summary>
    /// IsEnabled is checked first, so the formatter only runs for enabled levels. The event carries
    /// the wrapped logger's name.
    /// </summary>
    public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
    {
        if (this.IsEnabled(logLevel))
            this._logger.Log(global::NLog.LogEventInfo.Create(global::NLog.LogLevel.FromOrdinal((int)logLevel), this._logger.Name, exception, null, formatter(state, exception)));
    }
}
