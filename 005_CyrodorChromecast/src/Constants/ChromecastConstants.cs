/*
 * Holds a timing constant for media progress updates, named in milliseconds.
 */
namespace Cyrodor.Chromecast.Constants
{
	public class ChromecastConstants
	{
		public const long MEDIA_PROGRESS_UPDATE_PERIOD_MS = 200;
	}
}
