/*
 * Log entry type that carries a single Error string alongside the shared LogInfo context fields.
 */
using System;
namespace Communication.ErrorLogger.ErrorLogs
{
	public class LogSearchAdsError : LogInfo
	{
		public String Error { get; set; }

		public override void ShowLog()
		{
		}
	}
}
