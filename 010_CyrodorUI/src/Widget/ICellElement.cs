using Cyrodor.UI.Property.Interface;

namespace Cyrodor.UI.Widget
{
    /// <summary>
    /// Container for elements shown inside a list cell.
    /// </summary>
    public interface ICellElement
        : IUIElementContainer
    {
        /// <summary>
        /// Get or set whether ths cell element is set to enabled. This is different from
        /// IEnabled which indicates whether the specific class implementing ICellElement
        /// is enabled.
        /// </summary>
        bool CellEnabled { get; set; }
    }
}
