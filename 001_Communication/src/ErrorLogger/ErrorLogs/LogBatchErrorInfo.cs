namespace Communication.ErrorLogger.ErrorLogs
{
	/// <summary>
	/// Uses by <see cref="Helper"/> to log batch error with Bugsnag.
	/// </summary>
	public class LogBatchErrorInfo : LogErrorInfo
	{
		/// <summary>
		/// Init a log with the data of the copy.
		/// </summary>
		/// <param name="copy">The copy to base the init on.</param>
		public LogBatchErrorInfo(LogErrorInfo copy) : base(copy)
		{
		}
	}
}
