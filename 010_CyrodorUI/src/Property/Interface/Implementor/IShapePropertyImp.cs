/*
 * Combines IShapeProperty with IPropertyImplementor, adding no members of its own.
 */
namespace Cyrodor.UI.Property.Interface.Implementor
{
    public interface IShapePropertyImp : IShapeProperty, IPropertyImplementor
    {
    }
}
