/*
 * Four dialog button styles; Normal, listed first, is the default value.
 */
namespace Cyrodor.UI.Dialog
{
    public enum DialogButtonStyle
    {
        Normal,
        Destructive,
        Cancel,
        Important
    }
}
