/*
 * Adds point conversion and anchor creation to UI elements. Point conversion is delegated to a
 * platform implementation, while anchors wrap the element directly.
 */
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Menu;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Extension
{
    public static class UIElementExtension
    {
        /// <summary>
        /// Resolved once when the class is first used, so the implementation must be registered in
        /// ServiceLocator before then.
        /// </summary>
        private static readonly IUIElementExtensionImp EXTENSION_IMP =
            ServiceLocator.GetService<IUIElementExtensionImp>();

        public static Point ConvertPointToView(this IUIElement element,
                                                      Point point,
                                                      IUIElement toElement) =>
            EXTENSION_IMP.ConvertPointToView(element, point, toElement);

        public static IAnchor ToAnchor(this IUIElement element) => new AnchorElement(element);

        public static IAnchor ToAnchorSubset(this IUIElement element,
                                             Rectangle subsetRectangle) =>
            new AnchorElementSubset(element, subsetRectangle);
    }
}
