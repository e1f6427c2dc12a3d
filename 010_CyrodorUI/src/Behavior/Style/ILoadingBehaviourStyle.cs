/*
 * Holds the background color and the loader color of a loading style.
 */
using Cyrodor.UI.Graphic;

namespace Cyrodor.UI.Behavior.Style
{
	public interface ILoadingBehaviourStyle
	{
		Color BackgroundColor { get; set; }

		Color LoaderColor { get; set; }
	}
}
