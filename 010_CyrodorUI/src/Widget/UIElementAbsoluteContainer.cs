/*
 * Places children at absolute positions. The base container's AddChild asks SetElementLayoutImp
 * for each child's layout implementor, and the override here hands out an absolute layout property
 * in place of the base's constraint one.
 */
using Cyrodor.UI.Factory;
using Cyrodor.UI.Widget.Style;
using Cyrodor.UI.Widget.Style.Interface.Implementor;

namespace Cyrodor.UI.Widget
{
    /// <summary>
    /// A container whose children are placed by their X/Y.
    /// </summary>
    public class UIElementAbsoluteContainer : UIElementContainer
    {
        public UIElementAbsoluteContainer() : base(typeof(IUIElementStyleImplementor), Style)
        {
        }

        /// <summary>
        /// Same as the parameterless constructor, but uses the style the caller gives.
        /// </summary>
        public UIElementAbsoluteContainer(IUIElementStyleProxy style) : base(typeof(IUIElementStyleImplementor), style)
        {
        }

        protected override void SetElementLayoutImp(IUIElement element)
        {
            ((ISetLayout)element).LayoutImp = LayoutImplementorFactory.Instance.MakeAbsoluteLayoutProperty(element);
        }
    }
}
