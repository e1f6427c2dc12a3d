/*
 * Combines IImageTextButtonProperty with IPropertyImplementor; ImageTextButtonImp implements it.
 */
namespace Cyrodor.UI.Property.Interface.Implementor
{
    public interface IImageTextButtonPropertyImp : IImageTextButtonProperty, IPropertyImplementor
    {
    }
}
