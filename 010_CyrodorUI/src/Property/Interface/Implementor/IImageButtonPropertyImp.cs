/*
 * Combines IImageButtonProperty with IPropertyImplementor; ImageButtonImp implements it.
 */
namespace Cyrodor.UI.Property.Interface.Implementor
{
    public interface IImageButtonPropertyImp : IImageButtonProperty, IPropertyImplementor
    {
    }
}
