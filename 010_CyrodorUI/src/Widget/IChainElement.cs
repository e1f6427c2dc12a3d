/*
 * Joins the element contract with the chain properties in one type.
 */
using Cyrodor.UI.Property.Interface;
namespace Cyrodor.UI.Widget
{
    public interface IChainElement : IUIElement, IChainProperty
    {
    }
}
