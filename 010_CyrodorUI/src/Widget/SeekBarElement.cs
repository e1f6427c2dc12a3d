/*
 * Wraps a seek bar with a buffer track. Position state (Value, Max, BufferPosition), the touch
 * settings and the three callbacks go to a property implementor made by
 * PropertyImplementorFactory. Bar height, scrubber size and the three track colours go to the
 * style implementor through a cast. Nothing is cached here, so each getter reads the implementor's
 * current value.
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
    /// A seek bar (CyrodorSeekBar) with a buffer track.
    /// </summary>
    public class SeekBarElement : UIElement, ISeekBarProperty, ISeekBarStyle
    {
        /// <summary>
        /// Set in the constructor and cleared in Dispose; every non-style member forwards to it.
        /// </summary>
        private ISeekBarPropertyImp seekBarImp;

        public SeekBarElement() : this(Style)
        {
        }

        public SeekBarElement(IUIElementStyleProxy style) : base(typeof(ISeekBarStyleImplementor), style)
        {
            seekBarImp = PropertyImplementorFactory.Instance.MakeProperty<ISeekBarPropertyImp>(this);
        }

        /// <summary>
        /// Hides UIElement.Style, so all instances built without an argument share this one
        /// SeekBarElementStyle.
        /// </summary>
        public new static SeekBarElementStyle Style { get; } = new SeekBarElementStyle();

        public int BufferPosition
        {
            get => seekBarImp.BufferPosition;
            set => seekBarImp.BufferPosition = value;
        }

        public bool EnableTouch
        {
            get => seekBarImp.EnableTouch;
            set => seekBarImp.EnableTouch = value;
        }

        public int Max
        {
            get => seekBarImp.Max;
            set => seekBarImp.Max = value;
        }

        public bool ShowScrubber
        {
            get => seekBarImp.ShowScrubber;
            set => seekBarImp.ShowScrubber = value;
        }

        public int Value
        {
            get => seekBarImp.Value;
            set => seekBarImp.Value = value;
        }

        public int BarHeight
        {
            get => StyleImp.BarHeight;
            set => StyleImp.BarHeight = value;
        }

        public Color BufferingTrackColor
        {
            get => StyleImp.BufferingTrackColor;
            set => StyleImp.BufferingTrackColor = value;
        }

        public Color MaximumTrackColor
        {
            get => StyleImp.MaximumTrackColor;
            set => StyleImp.MaximumTrackColor = value;
        }

        public Color MinimumTrackColor
        {
            get => StyleImp.MinimumTrackColor;
            set => StyleImp.MinimumTrackColor = value;
        }

        public int ScrubberSize
        {
            get => StyleImp.ScrubberSize;
            set => StyleImp.ScrubberSize = value;
        }

        /// <summary>
        /// Throws InvalidCastException if StyleImplementor is not an ISeekBarStyleImplementor, the
        /// type passed to the base constructor.
        /// </summary>
        private ISeekBarStyleImplementor StyleImp => (ISeekBarStyleImplementor)StyleImplementor;

        /// <summary>
        /// Asks the implementor on each call rather than tracking touches in this class.
        /// </summary>
        public bool IsTrackingTouch() => seekBarImp.IsTrackingTouch();

        /// <summary>
        /// Each Set method hands its callback to the implementor, and this class keeps no reference
        /// to it.
        /// </summary>
        public void SetProgressChangedAction(Action<object, int, bool> onProgressChangedAction)
        {
            seekBarImp.SetProgressChangedAction(onProgressChangedAction);
        }

        public void SetStartTrackingTouchAction(Action<object, int> onStartTrackingAction)
        {
            seekBarImp.SetStartTrackingTouchAction(onStartTrackingAction);
        }

        public void SetStopTrackingTouchAction(Action<object, int> onStopTrackingAction)
        {
            seekBarImp.SetStopTrackingTouchAction(onStopTrackingAction);
        }

        /// <summary>
        /// Disposes the property implementor first, then the base disposal, which runs whether or
        /// not disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                seekBarImp?.Dispose();
                seekBarImp = null;
            }
            base.Dispose(disposing);
        }
    }
}
