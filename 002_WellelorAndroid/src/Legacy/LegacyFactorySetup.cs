/*
 * Registers CyrodorNativeViewAndroid as the IViewNativeImpl implementation in the given dependency
 * container.
 */
using Wellelor.Core.Legacy.UIElement;
using Cyrodor.UI.Injection;

namespace Wellelor.Android.Legacy;

public static class LegacyFactorySetup
{
    public static void Setup(IContainer container)
    {
        container.Register<IViewNativeImpl, CyrodorNativeViewAndroid>();
    }
}
