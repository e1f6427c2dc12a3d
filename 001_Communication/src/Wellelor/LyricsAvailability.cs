using Newtonsoft.Json;
using com.cyrodor.ExportApi.proto;
using jsonSerializable;

namespace Communication.Wellelor
{
	/// <summary>
	/// The lyrics state of a track; InternalError means the lookup failed.
	/// </summary>
	public enum LyricsAvailability
	{
		Available,
		Instrumental,
		Unavailable,
		NotViewable,
		InternalError
	}
}
