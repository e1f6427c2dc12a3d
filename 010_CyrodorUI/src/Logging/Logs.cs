using System;
using Cyrodor.UI.Injection;

namespace Cyrodor.UI.Logging
{
    /// <summary>
    /// Static entry point for logging. Forwards to one ILogsImpl, taken from the container when it
    /// has one registered and a LogsImpl otherwise. Calls without a channel log to the UI channel.
    /// </summary>
    public static class Logs
    {
        public static void Critical(string message, string channel = LogChannels.UI_CHANNEL) => Impl.Critical(message, channel);

        public static void Critical(Func<string> messageFunction, string channel = LogChannels.UI_CHANNEL) => Impl.Critical(messageFunction, channel);

        public static void Debug(string message, string channel = LogChannels.UI_CHANNEL) => Impl.Debug(message, channel);

        public static void Debug(Func<string> messageFunction, string channel = LogChannels.UI_CHANNEL) => Impl.Debug(messageFunction, channel);

        public static void Error(string message, string channel = LogChannels.UI_CHANNEL) => Impl.Error(message, channel);

        public static void Error(Func<string> messageFunction, string channel = LogChannels.UI_CHANNEL) => Impl.Error(messageFunction, channel);

        public static void Info(string message, string channel = LogChannels.UI_CHANNEL) => Impl.Info(message, channel);

        public static void Info(Func<string> messageFunction, string channel = LogChannels.UI_CHANNEL) => Impl.Info(messageFunction, channel);

        public static void Warning(string message, string channel = LogChannels.UI_CHANNEL) => Impl.Warning(message, channel);

        public static void Warning(Func<string> messageFunction, string channel = LogChannels.UI_CHANNEL) => Impl.Warning(messageFunction, channel);

        private static ILogsImpl Impl
        {
            get
            {
                if (impl == null)
                {
                    ILogsImpl resolved = null;
                    try
                    {
                        resolved = ServiceLocator.GetService<ILogsImpl>();
                    }
                    catch (Exception)
                    {
                        // No container yet, or nothing registered: log through the default.
                    }
                    impl = resolved ?? new LogsImpl();
                }
                return impl;
            }
        }

        private static ILogsImpl impl;
    }
}
