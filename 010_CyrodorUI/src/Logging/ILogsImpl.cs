using System;

namespace Cyrodor.UI.Logging
{
    /// <summary>
    /// Interface for Logging
    /// </summary>
    public interface ILogsImpl
    {
        /// <summary>
        /// Logs a critical message.
        /// </summary>
        /// <param name="message">The message to log.</param>
        /// <param name="channel">The channel to log to.</param>
        void Critical(string message, string channel);

        /// <summary>
        /// Logs a critical message.
        /// </summary>
        /// <param name="messageFunction">A function to generate the message to log.</param>
        /// <param name="channel">The channel to log to.</param>
        void Critical(Func<string> messageFunction, string channel);

        /// <summary>
        /// Logs a debug message.
        /// </summary>
        /// <param name="message">The message to log.</param>
        /// <param name="channel">The channel to log to.</param>
        void Debug(string message, string channel);

        /// <summary>
        /// Logs a debug message.
        /// </summary>
        /// <param name="messageFunction">A function to generate the message to log.</param>
        /// <param name="channel">The channel to log to.</param>
        void Debug(Func<string> messageFunction, string channel);

        /// <summary>
        /// Logs an error message.
        /// </summary>
        /// <param name="message">The message to log.</param>
        /// <param name="channel">The channel to log to.</param>
        void Error(string message, string channel);

        /// <summary>
        /// Logs an error message.
        /// </summary>
        /// <param name="messageFunction">A function to generate the message to log.</param>
        /// <param name="channel">The channel to log to.</param>
        void Error(Func<string> messageFunction, string channel);

        /// <summary>
        /// The level is kept per channel.
        /// </summary>
        Level GetLevel(string channel);

        /// <summary>
        /// Logs an info message.
        /// </summary>
        /// <param name="message">The message to log.</param>
        /// <param name="channel">The channel to log to.</param>
        void Info(string message, string channel);

        /// <summary>
        /// Logs an info message.
        /// </summary>
        /// <param name="messageFunction">A function to generate the message to log.</param>
        /// <param name="channel">The channel to log to.</param>
        void Info(Func<string> messageFunction, string channel);

        /// <summary>
        /// Set per channel, so channels can log at different levels.
        /// </summary>
        void SetLevel(Level level, string channel);

        /// <summary>
        /// Prefixes is a flags enum, so several prefixes can be combined in one call.
        /// </summary>
        void SetVerbose(Prefixes prefixes, string channel);

        /// <summary>
        /// Sets the log writer.
        /// </summary>
        /// <param name="writerDelegate">Writer delegate.</param>
        /// <remarks>Override this class when an alternative logger is needed.</remarks>
        void SetWriter(Action<string> writerDelegate);

        /// <summary>
        /// Logs a warning message.
        /// </summary>
        /// <param name="message">The message to log.</param>
        /// <param name="channel">The channel to log to.</param>
        void Warning(string message, string channel);

        /// <summary>
        /// Logs a warning message.
        /// </summary>
        /// <param name="messageFunction">A function to generate the message to log.</param>
        /// <param name="channel">The channel to log to.</param>
        void Warning(Func<string> messageFunction, string channel);
    }
}
