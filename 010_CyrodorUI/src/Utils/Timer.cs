/*
 * Counts down with a System.Threading.Timer that is created disarmed. StartTimer arms it to fire
 * every second, each tick subtracts a second from TimeRemaining, and the final tick disarms it and
 * sets Elapsed. PauseTimer and ResetTimer disarm it by setting both due time and period to
 * Infinite. Every property write goes through Set, which raises PropertyChanged only when the
 * value actually changes.
 */
using System;
using System.ComponentModel;

namespace Cyrodor.UI.Utils
{
    /// <summary>
    /// A countdown: StartTimer counts TimeRemaining down each second from TimerDuration (or from
    /// where a pause left it) to Elapsed. Property changes are raised on the timer's thread.
    /// </summary>
    public class Timer : ITimer
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public TimerState TimerState
        {
            get => timerState;
            private set => Set(ref timerState, value, nameof(TimerState));
        }

        public TimeSpan TimerDuration
        {
            get => timerDuration;
            set
            {
                Set(ref timerDuration, value, nameof(TimerDuration));
                // A new duration also replaces TimeRemaining, even in the middle of a countdown,
                // but leaves the ticker running and a Started or Paused state as it was.
                TimeRemaining = value;
                if (TimerState == TimerState.Unset)
                {
                    TimerState = TimerState.Set;
                }
            }
        }

        public TimeSpan TimeRemaining
        {
            get => timeRemaining;
            set => Set(ref timeRemaining, value, nameof(TimeRemaining));
        }

        public void Dispose()
        {
            ticker.Dispose();
        }

        public void PauseTimer()
        {
            if (TimerState == TimerState.Started)
            {
                ticker.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
                TimerState = TimerState.Paused;
            }
        }

        public void ResetTimer()
        {
            ticker.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
            TimeRemaining = TimerDuration;
            // A zero or negative duration puts the timer back to Unset rather than Set.
            TimerState = TimerDuration > TimeSpan.Zero ? TimerState.Set : TimerState.Unset;
        }

        public void StartTimer()
        {
            // A timer with nothing remaining is not started. A paused timer resumes from its
            // remaining time, though its first tick comes a full second after this call.
            if (TimeRemaining <= TimeSpan.Zero)
            {
                return;
            }
            TimerState = TimerState.Started;
            ticker.Change(TickMs, TickMs);
        }

        public Timer()
        {
            ticker = new System.Threading.Timer(_ => Tick(), null, System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
        }

        private void Tick()
        {
            TimeSpan remaining = TimeRemaining - TimeSpan.FromMilliseconds(TickMs);
            // With 2.5 s remaining, the ticks leave 1.5 s and then 0.5 s; the third tick reaches
            // -0.5 s, so it stops at zero and sets Elapsed.
            if (remaining <= TimeSpan.Zero)
            {
                ticker.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
                TimeRemaining = TimeSpan.Zero;
                TimerState = TimerState.Elapsed;
                return;
            }
            TimeRemaining = remaining;
        }

        private void Set<T>(ref T field, T value, string name)
        {
            // Equals compares TimeSpan and enum values by value, so writing the same value again
            // raises nothing.
            if (!Equals(field, value))
            {
                field = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
            }
        }

        private const int TickMs = 1000;
        private readonly System.Threading.Timer ticker;
        private TimerState timerState;
        private TimeSpan timerDuration;
        private TimeSpan timeRemaining;
    }
}
