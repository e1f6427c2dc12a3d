using Cyrodor.UI.Injection;

namespace Cyrodor.UI.Factory
{
    /// <summary>
    /// The layout implementor factory bound in the container (ILayoutImplementorFactory).
    /// </summary>
    public static class LayoutImplementorFactory
    {
        public static ILayoutImplementorFactory Instance => ServiceLocator.GetService<ILayoutImplementorFactory>();
    }
}
