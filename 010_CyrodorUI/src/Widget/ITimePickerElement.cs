/*
 * A time picker element raising OnTimeChanged with the chosen time as a TimeSpan.
 */
using System;
using Cyrodor.UI.Property.Interface;

namespace Cyrodor.UI.Widget
{
    public interface ITimePickerElement : IUIElement, ITimePickerProperty
    {
        event EventHandler<TimeSpan> OnTimeChanged;
    }
}
