/*
 * Log entry type that adds Stack, Info and Message strings to the shared LogInfo context fields.
 */
using System;
namespace Communication.ErrorLogger.ErrorLogs
{
	public class LogBadIdentify : LogInfo
	{
		public String Stack { get; set; }
		public String Info { get; set; }
		public String Message { get; set; }

		public override void ShowLog()
		{
		}
	}
}
