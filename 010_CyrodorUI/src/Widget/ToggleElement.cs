/*
 * An element around a native switch. The checked state and change callback go through a toggle
 * property implementor, while the thumb and track colours are forwarded to the style implementor
 * cast to IToggleStyleImplementor. The property implementor is disposed before the base class
 * releases the native view and the style implementor.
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
    /// An on/off switch (SwitchCompat).
    /// </summary>
    public class ToggleElement : UIElement, IToggleElement
    {
        private ITogglePropertyImp toggleImp;

        /// <summary>
        /// Uses the generic UIElement.Style, while the style implementor requested is still the
        /// toggle one.
        /// </summary>
        public ToggleElement() : this(UIElement.Style)
        {
        }

        public ToggleElement(IUIElementStyleProxy style) : base(typeof(IToggleStyleImplementor), style)
        {
            toggleImp = PropertyImplementorFactory.Instance.MakeProperty<ITogglePropertyImp>(this);
        }

        public bool Checked
        {
            get => toggleImp.Checked;
            set => toggleImp.Checked = value;
        }

        public Action<bool> OnChange
        {
            get => toggleImp.OnChange;
            set => toggleImp.OnChange = value;
        }

        public Color ThumbColor
        {
            get => StyleImp.ThumbColor;
            set => StyleImp.ThumbColor = value;
        }

        public Color TrackColor
        {
            get => StyleImp.TrackColor;
            set => StyleImp.TrackColor = value;
        }

        public Color TrackOffBorderColor
        {
            get => StyleImp.TrackOffBorderColor;
            set => StyleImp.TrackOffBorderColor = value;
        }

        public Color TrackOffColor
        {
            get => StyleImp.TrackOffColor;
            set => StyleImp.TrackOffColor = value;
        }

        /// <summary>
        /// Cast on each access; it throws if the resolved style implementor is not a toggle style
        /// implementor.
        /// </summary>
        private IToggleStyleImplementor StyleImp => (IToggleStyleImplementor)StyleImplementor;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                toggleImp?.Dispose();
                toggleImp = null;
            }
            base.Dispose(disposing);
        }
    }
}
