/*
 * A settable time value, held as a TimeSpan rather than a DateTime.
 */
using System;

namespace Cyrodor.UI.Property.Interface
{
    public interface ITimePickerProperty
    {
        TimeSpan Time { get; set; }
    }
}
