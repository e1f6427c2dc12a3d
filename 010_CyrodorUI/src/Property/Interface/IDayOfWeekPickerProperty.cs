/*
 * Reads the enabled flags for each day of the week as an immutable dictionary; changes go through
 * ChangeDayOfWeekValue, and a change callback is settable.
 */
using System;
using System.Collections.Immutable;

namespace Cyrodor.UI.Property.Interface
{
    public interface IDayOfWeekPickerProperty
    {
        IImmutableDictionary<DayOfWeek, bool> DaysOfWeekEnabled { get; } 

        Action<DayOfWeek> OnDayOfWeekEnabledChanged { get; set; }

        void ChangeDayOfWeekValue(DayOfWeek dayOfWeek, bool enabled);
    }
}
