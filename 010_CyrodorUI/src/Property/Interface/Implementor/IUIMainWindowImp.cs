/*
 * Main-window implementor contract; unlike its siblings, it only extends IUIMainWindow.
 */
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property.Interface.Implementor
{
    public interface IUIMainWindowImp : IUIMainWindow
    {
    }
}
