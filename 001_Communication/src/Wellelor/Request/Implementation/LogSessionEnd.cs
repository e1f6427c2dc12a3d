/*
 * Builds the protobuf payload that reports a session's end, carrying the session token, the
 * duration in whole seconds and two optional timestamps. The overrides return no exclusivity, not
 * sequential, and false for IsSessionDependant.
 */
using System;
using System.Globalization;
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;

namespace Communication.Wellelor.Request.Implementation
{
	internal class LogSessionEnd : BaseRequest
	{
		public override Exclusivity Exclusivity
		{
			get
			{
				return Exclusivity.None;
			}
		}

		public override bool IsSessionDependant
		{
			get
			{
				return false;
			}
		}

		public override string Path
		{
			get
			{
				return "LogSessionEnd";
			}
		}

		public override SequentialType SequentialType
		{
			get
			{
				return SequentialType.NotSequential;
			}
		}

		/// <summary>
		/// DateTime.MaxValue marks "not set": both timestamps start there, and GetData only sends a
		/// timestamp that was assigned a smaller value.
		/// </summary>
		public DateTime CurrentTime { private get; set; } = DateTime.MaxValue;

		public DateTime EventTime { private get; set; } = DateTime.MaxValue;

		public TimeSpan Duration { private get; set; }

		public override IExtensible GetData()
		{
			// Convert.ToInt32 rounds half to even, so 90.5 seconds gives 90 and 91.5 gives 92.
			LogSessionEndRequest logSessionEndRequest = new LogSessionEndRequest
			{
				duration_sec = Convert.ToInt32(Duration.TotalSeconds),
				session_token = Token
			};
			if (DateTime.MaxValue > CurrentTime)
			{
				// The invariant culture and a format without an offset give text like
				// 2020-01-02T13:04:05, whatever the value's Kind.
				logSessionEndRequest.current_time = CurrentTime.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
			}
			if (DateTime.MaxValue > EventTime)
			{
				logSessionEndRequest.event_time = EventTime.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
			}
			return logSessionEndRequest;
		}
	}
}
