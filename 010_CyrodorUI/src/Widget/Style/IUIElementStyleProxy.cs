/*
 * An element style that can be applied to an IUIElementStyleImplementor, which exposes the same
 * IUIElementStyle properties.
 */
using Cyrodor.UI.Widget.Style.Interface;
using Cyrodor.UI.Widget.Style.Interface.Implementor;

namespace Cyrodor.UI.Widget.Style
{
    public interface IUIElementStyleProxy
        : IUIElementStyle
    {
        void ApplyToImplementor(IUIElementStyleImplementor styleImplementor);  
    }
}
