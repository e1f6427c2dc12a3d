/*
 * Combines IBarrierProperty with IPropertyImplementor; BarrierPropertyImp implements it.
 */
namespace Cyrodor.UI.Property.Interface.Implementor
{
    public interface IBarrierPropertyImp : IBarrierProperty, IPropertyImplementor
    {
    }
}
