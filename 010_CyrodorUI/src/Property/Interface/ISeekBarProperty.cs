/*
 * Seek bar state held as ints (value, maximum and buffer position), plus touch and scrubber flags.
 * Three setters register callbacks: a progress change that receives the sender, an int and a bool,
 * and the start and stop of touch tracking. IsTrackingTouch queries the tracking state.
 */
using System;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property.Interface
{
    public interface ISeekBarProperty
    {
        int BufferPosition { get; set; }
        bool EnableTouch { get; set; }
        int Max { get; set; }
        bool ShowScrubber { get; set; }
        int Value { get; set; }
        bool IsTrackingTouch();
        void SetProgressChangedAction(Action<object, int, bool> onProgressChangedAction);
        void SetStartTrackingTouchAction(Action<object, int> onStartTrackingAction);
        void SetStopTrackingTouchAction(Action<object, int> onStopTrackingAction);
    }
}
