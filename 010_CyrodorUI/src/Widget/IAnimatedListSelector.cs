/*
 * Receives the selected cell as an untyped object, leaving the implementer to cast it.
 */
namespace Cyrodor.UI.Widget
{
    public interface IAnimatedListSelector
    {
        void SelectedCell(object cell);
    }
}
