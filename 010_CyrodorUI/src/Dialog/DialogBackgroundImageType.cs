/*
 * Two dialog background image placements; Full is the default zero value.
 */
namespace Cyrodor.UI.Dialog
{
    public enum DialogBackgroundImageType
    {
        Full,
        AboveButtons
    }
}
