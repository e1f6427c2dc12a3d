/*
 * The two control states that button styles key their per-state colors on.
 */
namespace Cyrodor.UI.Widget
{
    public enum ControlElementState
    {
        Normal,
        Pressed
    }
}
