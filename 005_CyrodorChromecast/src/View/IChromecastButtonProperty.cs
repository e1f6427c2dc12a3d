using Cyrodor.UI.Graphic;

namespace Cyrodor.Chromecast.View {

	/// <summary>
	/// Tint applied to the cast button; Color comes from Cyrodor.UI.Graphic.
	/// </summary>
	public interface IChromecastButtonProperty {
		Color TintColor { get; set; }
	}
}
