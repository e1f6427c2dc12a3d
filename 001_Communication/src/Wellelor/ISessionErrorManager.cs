/*
 * Contract pairing an OnSessionError event with a NotifySessionError method.
 */
using System;
using Communication.Wellelor.Model;

namespace Communication.Wellelor
{
	public interface ISessionErrorManager {
		event EventHandler<Error> OnSessionError;
		void NotifySessionError(Error error);
	}
}
