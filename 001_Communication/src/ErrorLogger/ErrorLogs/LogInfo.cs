using Communication.Wellelor.Request.Parameters;
using MobileAPI.Model;

namespace Communication.ErrorLogger.ErrorLogs
{
	/// <summary>
	/// Information about a failed request. These can be sent to an error log server to track stability.
	/// To log an exception, use the 'Helper' class
	/// </summary>
	public abstract class LogInfo : ILogInfo
	{
		/// <summary>
		/// The name of the Log. This is used by the UI to display a sensible name for each log entry.
		/// </summary>
		/// <value>The name of the log.</value>
		public string LogName
		{
			get
			{
				// The runtime type is used, so every subclass reports its own class name, such as
				// LogBatchErrorInfo, without overriding.
				return GetType().Name;
			}
		}

		/// <summary>
		/// The current Wellelor App Context of the user.
		/// </summary>
		/// <value>The wellelor app context.</value>
		public IServerConfig AppContext { get; set;}


		/// <summary>
		/// The current network status of the user / device. 
		/// </summary>
		/// <value>The network status.</value>
		public NetworkStatus NetworkStatus { get; set; }


		/// <summary>
		/// The most recently used Session Info data of the user
		/// </summary>
		/// <value>The session info.</value>
		public SessionInfo SessionInfo { get; set; }


		/// <summary>
		/// Logs the debug message. Useful while testing an app. 
		/// We only expect to use this in debug mode, so we can afford to call console.log
		/// </summary>
		public abstract void ShowLog();
	}
}
