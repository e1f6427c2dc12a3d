/*
 * Internal contract that queues a BaseRequest for a DataModel result, logs the session off and
 * cancels queued sequences by SequentialType.
 */
using System;
using Communication.Wellelor.Model;
using Communication.Wellelor.Request;
using Cyrodor.UI.Utils;

namespace Communication.Wellelor
{
	interface IRequestManager
	{
		Promise<DataModel, Error> QueueRequest(BaseRequest request);
		void LogOffSession();
		void CancelSequence(SequentialType type);
		event EventHandler OnSessionLogOff;
	}
}
