/*
 * Log entry type that adds a correlation ID, Info, Message and From strings to the shared LogInfo
 * context fields.
 */
namespace Communication.ErrorLogger.ErrorLogs
{
	public class LogRefreshError : LogInfo
	{
		public string CorrelationID { get; set; }
		public string Info { get; set; }
		public string Message { get; set; }
		public string From { get; set; }

		public override void ShowLog()
		{
		}
	}
}
