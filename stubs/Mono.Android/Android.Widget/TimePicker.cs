// Stand-in for Android.Widget.TimePicker: hour and minute; a change raises TimeChanged.
using System;
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public partial class TimePicker : FrameLayout
    {
        private int hour;
        private int minute;

        public TimePicker(Context context) : base(context) { }
        public TimePicker(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int Hour
        {
            get => hour;
            // Unlike Android, which clamps Hour to 0–23 and Minute to 0–59, nothing is clamped
            // here.
            set
            {
                if (hour == value)
                    return;
                hour = value;
                TimeChanged?.Invoke(this, new TimeChangedEventArgs(this, hour, minute));
            }
        }

        public int Minute
        {
            get => minute;
            set
            {
                if (minute == value)
                    return;
                minute = value;
                TimeChanged?.Invoke(this, new TimeChangedEventArgs(this, hour, minute));
            }
        }

        public event EventHandler<TimeChangedEventArgs> TimeChanged;

        public class TimeChangedEventArgs : EventArgs
        {
            public TimeChangedEventArgs(TimePicker view, int hourOfDay, int minute)
            {
                View = view;
                HourOfDay = hourOfDay;
                Minute = minute;
            }

            public TimePicker View { get; }
            public int HourOfDay { get; }
            public int Minute { get; }
        }
    }
}
