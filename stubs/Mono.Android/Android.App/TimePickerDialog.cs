// Stand-in for Android.App.TimePickerDialog: keeps the shown time; the user's OK (OnClick with the positive
// button, -1) reports it to the time-set handler.
using System;

namespace Android.App
{
    public partial class TimePickerDialog : AlertDialog
    {
        public const int ButtonPositive = -1;

        readonly EventHandler<TimeSetEventArgs> callBack;

        public TimePickerDialog(Android.Content.Context context, EventHandler<TimeSetEventArgs> callBack, int hourOfDay, int minute, bool is24HourView)
            : base(context, 0)
        {
            this.callBack = callBack;
            HourOfDay = hourOfDay;
            Minute = minute;
            Is24HourView = is24HourView;
        }

        public int HourOfDay { get; private set; }
        public int Minute { get; private set; }
        public bool Is24HourView { get; }

        public void UpdateTime(int hourOfDay, int minuteOfHour)
        {
            HourOfDay = hourOfDay;
            Minute = minuteOfHour;
        }

        /// <summary>
        /// Any other button only dismisses; Android cancels on the negative button, which also runs
        /// the cancel listener.
        /// </summary>
        public void OnClick(Android.Content.IDialogInterface dialog, int which)
        {
            if (which == ButtonPositive)
                callBack?.Invoke(this, new TimeSetEventArgs(HourOfDay, Minute));
            Dismiss();
        }

        public partial class TimeSetEventArgs : EventArgs
        {
            public TimeSetEventArgs(int hourOfDay, int minute) { HourOfDay = hourOfDay; Minute = minute; }
            public int HourOfDay { get; }
            public int Minute { get; }
        }
    }
}
