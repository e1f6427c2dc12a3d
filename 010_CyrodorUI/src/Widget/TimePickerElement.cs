/*
 * Wraps a native time picker. The time is read and written through a time picker property
 * implementor, and changes it reports are re-raised as OnTimeChanged with this element as sender.
 * It uses the plain element style implementor.
 */
using System;
using Cyrodor.UI.Factory;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Widget.Style;
using Cyrodor.UI.Widget.Style.Interface;
using Cyrodor.UI.Widget.Style.Interface.Implementor;

namespace Cyrodor.UI.Widget
{
    /// <summary>
    /// A time picker (TimePicker) raising OnTimeChanged.
    /// </summary>
    public class TimePickerElement : UIElement, ITimePickerElement
    {
        private ITimePickerPropertyImp timePickerImp;

        public TimePickerElement() : this(UIElement.Style)
        {
        }

        public TimePickerElement(IUIElementStyleProxy style) : base(typeof(IUIElementStyleImplementor), style)
        {
            timePickerImp = PropertyImplementorFactory.Instance.MakeProperty<ITimePickerPropertyImp>(this);
            // The callback is registered once at construction; with no subscribers, the
            // null-conditional call does nothing.
            timePickerImp.SetTimeChangedAction(time => OnTimeChanged?.Invoke(this, time));
        }

        public TimeSpan Time
        {
            get => timePickerImp.Time;
            set => timePickerImp.Time = value;
        }

        public event EventHandler<TimeSpan> OnTimeChanged;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timePickerImp?.Dispose();
                timePickerImp = null;
            }
            base.Dispose(disposing);
        }
    }
}
