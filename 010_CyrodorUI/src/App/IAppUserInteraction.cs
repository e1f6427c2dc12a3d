/*
 * Exposes a write-only flag that turns user interaction on or off.
 */
namespace Cyrodor.UI.App
{
	public interface IAppUserInteraction
	{
		bool EnableUserInteraction { set; }
	}
}
