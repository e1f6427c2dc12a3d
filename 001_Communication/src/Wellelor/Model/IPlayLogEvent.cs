/*
 * Play event that carries the client time, play session ID and tuned token. AddToProto takes the
 * LogPlayEventsRequest protobuf message.
 */
namespace Communication.Wellelor.Model
{
using System;
public interface IPlayLogEvent
{
	DateTime ClientTime { get; set; }

	string PlaySessionId { get; set; }
	string TunedToken { get; set; }
	void AddToProto(
		com.cyrodor.wellelor.api.proto.LogPlayEventsRequest proto);
}
}
