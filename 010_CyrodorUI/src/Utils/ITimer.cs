/*
 * Describes a pausable countdown timer whose state and remaining time can be observed through
 * property-change events and released on dispose.
 */
using System;
using System.ComponentModel;

namespace Cyrodor.UI.Utils
{
    public enum TimerState { Unset, Set, Paused, Elapsed, Started }

    public interface ITimer : IDisposable, INotifyPropertyChanged
    {
        TimerState TimerState { get; }
        TimeSpan TimerDuration { get; set; }
        TimeSpan TimeRemaining { get; set; }
        void PauseTimer();
        void ResetTimer();
        void StartTimer();
    }
}
