/*
 * Log entry type that adds From and Message strings to the shared LogInfo context fields.
 */
using System;
namespace Communication.ErrorLogger.ErrorLogs
{
	public class LogBadAnalyticData : LogInfo
	{
		public String From { get; set; }
		public String Message { get; set; }

		public override void ShowLog()
		{
		}
	}
}
