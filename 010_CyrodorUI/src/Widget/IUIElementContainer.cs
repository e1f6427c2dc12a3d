/*
 * An element that also carries the container properties; other container interfaces extend it.
 */
using Cyrodor.UI.Property.Interface;
namespace Cyrodor.UI.Widget
{
    public interface IUIElementContainer : IUIElement, IContainerProperty
    {
    }
}
