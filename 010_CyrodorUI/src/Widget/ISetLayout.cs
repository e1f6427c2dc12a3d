/*
 * Internal hook for assigning an element's layout implementation and parent container.
 */
using Cyrodor.UI.Property.Interface;

namespace Cyrodor.UI.Widget
{
    internal interface ISetLayout
    {
        ILayoutProperty LayoutImp { get; set; }
        void SetParent(IUIElementContainer parent);
    }
}
