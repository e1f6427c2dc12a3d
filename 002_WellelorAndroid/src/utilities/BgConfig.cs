/*
 * Holds the settings BlurBitmap reads: blur radius, optional RenderScript, the small-image
 * upscaling threshold, and the saturation and alpha applied last.
 */
using System;
using Android.Renderscripts;

namespace Wellelor.Android.utilities;

public class BgConfig
{
    public int BlurRadius { get; } = 10;
    public bool RenderScriptBlurEnabled { get; }

    [Obsolete]
    public RenderScript RenderScript { get; set; }

    public int SmallCacheMinRes { get; } = 400;
    public bool UpdateOnRedraw { get; } = true;
    public bool UseSmallCache { get; } = true;
    public float Alpha { get; set; } = 0.2f;
    public float Saturation { get; set; } = 0.8f;
}
