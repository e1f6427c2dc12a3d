/*
 * Time picker implementor that adds a setter for the time-changed callback.
 */
using System;

namespace Cyrodor.UI.Property.Interface.Implementor
{
    public interface ITimePickerPropertyImp : ITimePickerProperty, IPropertyImplementor
    {
        void SetTimeChangedAction(Action<TimeSpan> action);
    }
}
