/*
 * Combines the element style implementor with the loader style and adds no members.
 */
namespace Cyrodor.UI.Widget.Style.Interface.Implementor
{
    public interface ILoaderStyleImplementor : IUIElementStyleImplementor, ILoaderStyle
    {
    }
}
