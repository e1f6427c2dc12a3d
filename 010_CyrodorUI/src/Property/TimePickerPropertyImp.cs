/*
 * Exposes a TimePicker's hour and minute as a TimeSpan. Time changes go to one optional action,
 * and the native event is subscribed only while an action is set.
 */
using System;
using Android.Widget;
using Cyrodor.UI.Property.Interface.Implementor;

namespace Cyrodor.UI.Property
{
    public class TimePickerPropertyImp : DisposablePropertyImp<TimePicker>, ITimePickerPropertyImp
    {
        private Action<TimeSpan> timeChangedAction;

        public TimeSpan Time
        {
            // Seconds are always zero; days and seconds in an assigned value are dropped.
            get => new TimeSpan(NativeView.Hour, NativeView.Minute, 0);
            set
            {
                NativeView.Hour = value.Hours;
                NativeView.Minute = value.Minutes;
            }
        }

        public void SetTimeChangedAction(Action<TimeSpan> action)
        {
            // Unsubscribing first ensures repeated calls never leave more than one subscription.
            NativeView.TimeChanged -= OnTimeChanged;
            timeChangedAction = action;
            if (action != null)
                NativeView.TimeChanged += OnTimeChanged;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && NativeView != null)
                NativeView.TimeChanged -= OnTimeChanged;
            base.Dispose(disposing);
        }

        private void OnTimeChanged(object sender, TimePicker.TimeChangedEventArgs e)
        {
            timeChangedAction?.Invoke(new TimeSpan(e.HourOfDay, e.Minute, 0));
        }
    }
}
