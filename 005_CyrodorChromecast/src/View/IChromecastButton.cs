using Cyrodor.UI.Widget;

namespace Cyrodor.Chromecast.View
{
	/// <summary>
	/// The cast button element, a ChromecastButton where casting works and a FakeChromecastButton
	/// where it does not.
	/// </summary>
	public interface IChromecastButton : IUIElement, IChromecastButtonProperty
	{
	}
}
