using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Factory
{
    /// <summary>
    /// Each layout kind gets its own implementor, created for one element.
    /// </summary>
    public interface ILayoutImplementorFactory
    {
        /// <summary>
        /// Makes the absolute layout implementor.
        /// </summary>
        /// <returns>The absolute layout implementor.</returns>
        ILayoutProperty MakeAbsoluteLayoutProperty(IUIElement element);

        /// <summary>
        /// Makes a constraint layout implementor.
        /// </summary>
        /// <returns>The constraint layout implementor.</returns>
        ILayoutProperty MakeConstraintLayoutProperty(IUIElement element);

        /// <summary>
        /// Makes the linear layout implementor.
        /// </summary>
        /// <returns>The linear layout implementor.</returns>
        ILinearLayoutProperty MakeLinearLayoutProperty(IUIElement element);
    }
}
