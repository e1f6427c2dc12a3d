/*
 * Registers Watermark as IWatermark in the container once. Later Setup calls return without
 * registering again.
 */
using Cyrodor.UI.Injection;

namespace Cyrodor.Watermark;

public static class WatermarkFactory
{
    private static bool _initialized;

    public static void Setup(IContainer container)
    {
        if (_initialized)
        {
            return;
        }

        _initialized = true;

        container.Register<IWatermark, Watermark>(Scope.Instance);
    }
}
