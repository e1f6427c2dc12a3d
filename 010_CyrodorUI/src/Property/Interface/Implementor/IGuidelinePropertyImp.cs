/*
 * Combines IGuidelineProperty with IPropertyImplementor; GuidelinePropertyimp implements it.
 */
namespace Cyrodor.UI.Property.Interface.Implementor
{
    public interface IGuidelinePropertyImp : IGuidelineProperty, IPropertyImplementor
    {
    }
}
