/*
 * Combines IAttributedTextProperty with IPropertyImplementor; AttributedTextImp implements it.
 */
namespace Cyrodor.UI.Property.Interface.Implementor
{
    public interface IAttributedTextPropertyImp : IAttributedTextProperty, IPropertyImplementor
    {
    }
}
