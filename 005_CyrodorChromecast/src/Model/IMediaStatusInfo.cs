/*
 * Reports player state, idle reason and custom data; MediaStatusUpdated passes this type.
 */
namespace Cyrodor.Chromecast.Model
{
	public interface IMediaStatusInfo
	{
		string CurrentCustomData { get; }
		PlayerIdleReason PlayerIdleReason { get; }
		ChromecastPlayerState ChromecastPlayerState { get; }
	}
}
