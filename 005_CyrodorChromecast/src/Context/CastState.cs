/*
 * Enumerates the connection stages reported through the context's CastState property.
 */
namespace Cyrodor.Chromecast.Context
{
	public enum CastState
	{
		NoDevicesAvailable,
		NotConnected,
		Connecting,
		Connected
	}
}
