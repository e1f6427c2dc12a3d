/*
 * Enumerates playback states; Unknown comes first, so it is the default value.
 */
namespace Cyrodor.Chromecast.Model
{
	public enum ChromecastPlayerState
	{
		Unknown,
		Playing,
		Idle,
		Paused,
		Buffering,
		Loading
	}
}
