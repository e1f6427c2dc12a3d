/*
 * Combines IContainerProperty with IPropertyImplementor; ContainerPropertyBaseImp implements it.
 */
namespace Cyrodor.UI.Property.Interface.Implementor
{
    public interface IContainerPropertyImp : IContainerProperty, IPropertyImplementor
    {
    }
}
