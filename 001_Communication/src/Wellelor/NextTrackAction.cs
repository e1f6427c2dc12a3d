/*
 * Ways to move to another track; ITrackRequest.GetTracks defaults to Next.
 */
using Newtonsoft.Json;

namespace Communication.Wellelor
{
	public enum NextTrackAction
	{
		Next,
		Skip,
		BanTrack,
		BanArtist,
		BanAlbum,
		SkipError,
		SkipNotPlayed,
		SmartTune
	}
}
