using System;

namespace Cyrodor.UI.Logging
{
    /// <summary>
    /// Static entry point for logging. Forwards to one LogsImpl. Calls without a channel log to the
    /// UI channel.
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

        // Its own instance: resolving one from the container could lock the container while
        // registrations are still being made.
        private static readonly ILogsImpl Impl = new LogsImpl();
    }
}
