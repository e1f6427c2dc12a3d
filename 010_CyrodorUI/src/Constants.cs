/*
 * Shared constants: a date-time format string with seconds but no fraction or time zone, and
 * intent request codes with fixed values.
 */
namespace Cyrodor.UI
{
	public static class Constants
	{
		public const string DATETIME_TO_STRING_ISO_FORMATTER = "yyyy-MM-ddTHH:mm:ss";

		public enum IntentRequestCode
		{
			Alarm = 0,
			Share = 1,

			SendEmail = 1015,
		}
	}
}
