/*
 * What happened to a playout: it was played, stopped or completed.
 */
using Newtonsoft.Json;

namespace Communication.Wellelor
{
	//Matches with domain.userdata.thrift.clientTypes.PlayoutAction
	public enum PlayoutAction
	{
		Played,
		Stopped,
		Completed
	}
}
