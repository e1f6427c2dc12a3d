namespace Cyrodor.UI.Widget
{
    /// <summary>
    /// Use to notify when a List Element is highlighted.
    /// </summary>
    public interface IHighlightableCell
    {
        /// <summary>
        /// Notifies the list element when the cell is no longer highlighted
        /// </summary>
        void OnCellDeselection();

        /// <summary>
        /// Notifies the list element when the cell is highlighted
        /// </summary>
        void OnCellSelection();
    }
}
