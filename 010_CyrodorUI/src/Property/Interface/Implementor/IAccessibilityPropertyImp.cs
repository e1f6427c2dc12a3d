/*
 * Combines IAccessibilityProperty with IPropertyImplementor; AccessibilityImp implements it.
 */
namespace Cyrodor.UI.Property.Interface.Implementor
{
    public interface IAccessibilityPropertyImp : IAccessibilityProperty, IPropertyImplementor
    {
    }
}
