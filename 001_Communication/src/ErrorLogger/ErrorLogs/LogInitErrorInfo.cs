namespace Communication.ErrorLogger.ErrorLogs
{
	/// <summary>
	/// Uses by <see cref="Helper"/> to log error in the app during initialization.
	/// </summary>
	public class LogInitErrorInfo : LogErrorInfo
	{
		/// <summary>
		/// Init a log with the data of the copy.
		/// </summary>
		/// <param name="copy">The copy to base the init on.</param>
		public LogInitErrorInfo(LogErrorInfo copy) : base(copy)
		{
		}
	}
}
