using System;
using System.Globalization;

namespace Communication.ErrorLogger.ErrorLogs
{
	/// <summary>
	/// Information about a failed request. These can be sent to an error log server to track stability.
	/// To log an exception, use the 'Helper' class
	/// </summary>
	public class LogErrorInfo : LogInfo
	{
		/// <summary>
		/// Default constructor. Can be used for serialization.
		/// </summary>
		public LogErrorInfo()
		{
		}

		/// <summary>
		/// Copy constructor
		/// </summary>
		/// <param name="copy">The LogErrorInfo base.</param>
		public LogErrorInfo(LogErrorInfo copy)
		{
			// A shallow copy: RequestData shares the same object reference. Network, session and
			// context fields from LogInfo are not copied.
			CorrelationID = copy.CorrelationID;
			ErrorType = copy.ErrorType;
			Info = copy.Info;
			Message = copy.Message;
			RequestData = copy.RequestData;
			RequestPath = copy.RequestPath;
		}

		/// <summary>
		/// The Correlation ID provides a means by which we can easily identify 
		/// request pairs across our infrastructure. 
		/// This is distinct from the ID used elsewhere in webservices.
		/// </summary>
		/// <value>The correlation I.</value>
		public string CorrelationID { get; set; }


		/// <summary>
		/// This captures where in the client's request/response chain the error happened
		/// </summary>
		/// <value>Where in the client's request chain the error happened</value>
		public LogErrorType ErrorType { get; set; }


		/// <summary>
		/// Verbose information collected by the client. 
		/// Depending on setup, this is typically populated with an exception stack trace and 
		/// client system information.
		/// </summary>
		/// <value>Verbose information collected by the client</value>
		public string Info { get; set; }


		/// <summary>
		/// The type of network communication error encountered.
		/// </summary>
		/// <value>The type of network communication error encountered</value>
		public string Message { get; set; }


		/// <summary>
		/// An object containing all the POST data we sent
		/// </summary>
		/// <value>An object containing all the POST data we sent</value>
		public object RequestData { get; set; }


		/// <summary>
		/// The URL for this request.
		/// </summary>
		/// <value>The URL for this request</value>
		public string RequestPath { get; set; }

		/// <summary>
		/// Stamps the time when formatting, not when the error happened, using the local offset.
		/// Example first line: "ID: abc".
		/// </summary>
		public string GetErrorDetailString()
		{
			return $"ID: {CorrelationID}\n{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss zzz", CultureInfo.InvariantCulture)}\n{GetErrorMessage()}";
		}

		public string GetErrorMessage()
		{
			// Info is cut to its first 300 characters to keep messages short. A null Info stays
			// null and renders as an empty line.
			var subInfo = Info?.Length > 300 ? Info.Substring(0, 300) : Info;
			return $"{Message}\nRequest:{RequestPath}\n{subInfo}";
		}

		public override void ShowLog()
		{
		}
	}
}
