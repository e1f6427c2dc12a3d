/*
 * Per-channel logger. Each level method wraps its text in a function and passes it to Write, which
 * drops messages below the channel's level, adds the prefixes chosen for that channel and hands
 * the line to the writer. Channel settings live in two dictionaries keyed by channel name, with a
 * null channel using the empty-string key.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Cyrodor.UI.Logging
{
    /// <summary>
    /// Writes messages at or above the channel's level (Debug unless set) through the writer
    /// delegate (the console unless set), with the channel's prefixes.
    /// </summary>
    public class LogsImpl : ILogsImpl
    {
        public void Critical(string message, string channel) => Write(Level.Critical, () => message, channel);

        public void Critical(Func<string> messageFunction, string channel) => Write(Level.Critical, messageFunction, channel);

        public void Debug(string message, string channel) => Write(Level.Debug, () => message, channel);

        public void Debug(Func<string> messageFunction, string channel) => Write(Level.Debug, messageFunction, channel);

        public void Error(string message, string channel) => Write(Level.Error, () => message, channel);

        public void Error(Func<string> messageFunction, string channel) => Write(Level.Error, messageFunction, channel);

        public Level GetLevel(string channel)
        {
            lock (levels)
            {
                // Channels never set report Debug.
                return levels.TryGetValue(channel ?? string.Empty, out Level level) ? level : Level.Debug;
            }
        }

        public void Info(string message, string channel) => Write(Level.Info, () => message, channel);

        public void Info(Func<string> messageFunction, string channel) => Write(Level.Info, messageFunction, channel);

        public void SetLevel(Level level, string channel)
        {
            lock (levels)
            {
                levels[channel ?? string.Empty] = level;
            }
        }

        public void SetVerbose(Prefixes prefixes, string channel)
        {
            lock (levels)
            {
                // Locked on levels as well, so one lock covers both dictionaries.
                this.prefixes[channel ?? string.Empty] = prefixes;
            }
        }

        public void SetWriter(Action<string> writerDelegate)
        {
            writer = writerDelegate;
        }

        public void Warning(string message, string channel) => Write(Level.Warning, () => message, channel);

        public void Warning(Func<string> messageFunction, string channel) => Write(Level.Warning, messageFunction, channel);

        private void Write(Level level, Func<string> messageFunction, string channel)
        {
            // The message is only built when the channel logs at this level.
            if (level < GetLevel(channel))
            {
                return;
            }
            Prefixes channelPrefixes;
            lock (levels)
            {
                // A channel with no prefixes set gets the default flags value, so no prefix is
                // added and the line is the bare message.
                prefixes.TryGetValue(channel ?? string.Empty, out channelPrefixes);
            }
            string text = string.Empty;
            // Prefixes always appear in the order time, name, level, thread id; with Name and
            // Level set, a Warning on channel "Net" starts with "[Net] Warning " before the
            // message.
            if ((channelPrefixes & Prefixes.Time) != 0) text += DateTime.Now.ToString("HH:mm:ss.fff") + " ";
            if ((channelPrefixes & Prefixes.Name) != 0) text += "[" + channel + "] ";
            if ((channelPrefixes & Prefixes.Level) != 0) text += level + " ";
            if ((channelPrefixes & Prefixes.ThreadId) != 0) text += "(" + Thread.CurrentThread.ManagedThreadId + ") ";
            // With no writer set, the null-conditional call also skips its argument, so the
            // message function never runs.
            writer?.Invoke(text + messageFunction());
        }

        private readonly Dictionary<string, Level> levels = new Dictionary<string, Level>();
        private readonly Dictionary<string, Prefixes> prefixes = new Dictionary<string, Prefixes>();
        private Action<string> writer = Console.WriteLine;
    }
}
