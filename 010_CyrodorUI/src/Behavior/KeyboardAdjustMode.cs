/*
 * The explicit values 0 and 1 keep each mode's number fixed even if the members are reordered.
 */
namespace Cyrodor.UI.Behavior
{
	public enum KeyboardAdjustMode
	{
		AdjustNothing = 0,
		AdjustResize = 1,
	}
}
