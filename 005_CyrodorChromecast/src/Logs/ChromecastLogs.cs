/*
 * Wraps the shared logger so every message from the cast code is tagged with one channel name.
 * Each level has a string overload and a Func<string> overload that passes the delegate through
 * unevaluated.
 */
using System;
using System.Diagnostics;

namespace Cyrodor.Chromecast.Logs
{
    using Cyrodor.UI.Logging;

    /// <summary>
    /// The using directive sits inside the namespace so that Logs resolves to the type from
    /// Cyrodor.UI.Logging before the enclosing Cyrodor.Chromecast.Logs namespace.
    /// </summary>
    public static class ChromecastLogs
    {
        public const string CHANNEL = "cyrodor_cast";

        public static void LogCritical(string message)
        {
            Logs.Critical(message, CHANNEL);
        }

        public static void LogCritical(Func<string> messageFunction)
        {
            Logs.Critical(messageFunction, CHANNEL);
        }

        /// <summary>
        /// Calls to both debug overloads, argument evaluation included, are removed from callers
        /// compiled without DEBUG.
        /// </summary>
        [Conditional("DEBUG")]
        public static void LogDebug(string message)
        {
            Logs.Debug(message, CHANNEL);
        }

        [Conditional("DEBUG")]
        public static void LogDebug(Func<string> messageFunction)
        {
            Logs.Debug(messageFunction, CHANNEL);
        }

        public static void LogError(string message)
        {
            Logs.Error(message, CHANNEL);
        }

        public static void LogError(Func<string> messageFunction)
        {
            Logs.Error(messageFunction, CHANNEL);
        }

        public static void LogInfo(string message)
        {
            Logs.Info(message, CHANNEL);
        }

        public static void LogInfo(Func<string> messageFunction)
        {
            Logs.Info(messageFunction, CHANNEL);
        }

        public static void LogWarning(string message)
        {
            Logs.Warning(message, CHANNEL);
        }

        public static void LogWarning(Func<string> messageFunction)
        {
            Logs.Warning(messageFunction, CHANNEL);
        }
    }
}
