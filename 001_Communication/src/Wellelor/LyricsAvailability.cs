/*
 * States of lyrics availability, including an internal-error case.
 */
using Newtonsoft.Json;

namespace Communication.Wellelor
{
	public enum LyricsAvailability
	{
		Available,
		Instrumental,
		Unavailable,
		NotViewable,
		InternalError
	}
}
