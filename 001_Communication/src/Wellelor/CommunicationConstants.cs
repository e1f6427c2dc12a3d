/*
 * Shared constants for the communication layer: a logging channel name, two item counts, ISO-style
 * date and time format strings, and the Unix epoch.
 */
using System;

namespace Communication.Wellelor;

public static class CommunicationConstants
{
    public const string LOGGING_CHANNEL = "wellelor_communication";

    public const int NBR_PREVIOUS_ITEMS = 1;
    public const int NBR_NEXT_ITEMS = 3;

    public const string DATE_TO_STRING_ISO_FORMATTER = "yyyy-MM-dd";
    public const string DATETIME_TO_STRING_ISO_FORMATTER = "yyyy-MM-ddTHH:mm:ss";
    public const string DATETIMEUTC_TO_STRING_ISO_FORMATTER = "yyyy-MM-ddTHH:mm:sszzz";

    /// <summary>
    /// Built without a DateTimeKind argument, so its Kind is Unspecified rather than UTC or local.
    /// </summary>
    public static readonly DateTime EPOCH_TIME_ZERO = new(1970, 1, 1);
}
