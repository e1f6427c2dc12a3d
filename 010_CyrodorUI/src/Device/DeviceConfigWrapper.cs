/*
 * Builds a DeviceConfig from Android Resources. It converts the pixel size to density-independent
 * units and orders the two sides to match the current orientation.
 */
using System;
using Android.Content.Res;
using Cyrodor.UI.Utils;

namespace Cyrodor.UI.Device
{
    public sealed class DeviceConfigWrapper : DeviceConfig
    {
        public override DeviceOrientation Orientation { get; }
        public override int ScreenHeight { get; }
        public override int ScreenWidth { get; }

        public DeviceConfigWrapper(Resources appResources)
        {
            if (appResources == null)
            {
                throw new ArgumentNullException(nameof(appResources));
            }

            var displayMetrics = appResources.DisplayMetrics;
            // Divides pixels by density and rounds. For example, 1080 px at density 2.625 gives
            // 411.43, which becomes 411, and 2220 px gives 845.71, which becomes 846.
            int originalScreenWidth = (int)Math.Round(displayMetrics.WidthPixels / displayMetrics.Density);
            int originalScreenHeight = (int)Math.Round(displayMetrics.HeightPixels / displayMetrics.Density);

            // The raw metrics may arrive in either order, so Max and Min force height to be the
            // longer side in portrait and width to be the longer side in landscape.
            if (AndroidUtils.IsPortrait(appResources.Configuration))
            {
                ScreenHeight = Math.Max(originalScreenWidth, originalScreenHeight);
                ScreenWidth = Math.Min(originalScreenWidth, originalScreenHeight);
                Orientation = DeviceOrientation.Portrait;
            }
            else
            {
                ScreenHeight = Math.Min(originalScreenWidth, originalScreenHeight);
                ScreenWidth = Math.Max(originalScreenWidth, originalScreenHeight);
                Orientation = DeviceOrientation.Landscape;
            }
        }
    }
}
