/*
 * Adds a relative-to-elements option to the by, to and from-to choices for translation.
 */
namespace Cyrodor.UI.Animation
{
	public enum TranslateStrategy
	{
		By,
		To,
		FromTo,
		RelativeFromRelativeTo
	}
}
