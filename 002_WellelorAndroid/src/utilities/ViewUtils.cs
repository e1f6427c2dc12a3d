using Android.Graphics;
using Android.Graphics.Drawables;
using AndroidX.Core.Content;
using Communication.Wellelor;
using Wellelor.Core.Data.Model;
using Cyrodor.UI.Logging;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using Android.Content;
using Android.OS;

namespace Wellelor.Android.utilities;

/// <summary>
/// Static helpers for tinting and for looking up cover URIs.
/// </summary>
public static class ViewUtils
{
    /**
     * Sets the color filter of the framework's default overscroll glow drawable
     * and overscroll edge drawable of the given context to the color specified by the colorResId.
     * This gives the overscrolling animation (glow effect) a branded appearance.
     */
    public static void BrandGlowEffect(Context context, int colorResId)
    {
        int glowColor = ContextCompat.GetColor(context, colorResId);
        try
        {
            // Get the framework's resource id for the overscroll glow image.
            int overscrollGlowId = context.Resources.GetIdentifier("overscroll_glow", "drawable", "android");
            if (overscrollGlowId != 0)
            {
                var glowDrawable = ContextCompat.GetDrawable(context, overscrollGlowId);
                SetColorFilter(glowDrawable, new Color(glowColor));
            }
            // Get the framework's resource id for the overscroll edge image.
            int overscrollEdgeId = context.Resources.GetIdentifier("overscroll_edge", "drawable", "android");
            if (overscrollEdgeId != 0)
            {
                var edgeDrawable = ContextCompat.GetDrawable(context, overscrollEdgeId);
                SetColorFilter(edgeDrawable, new Color(glowColor));
            }
        }
        catch (Exception)
        {
            Logs.Error("ViewUtils.BrandGlowEffect - Unable to set glow effect color", "wellelor_ui");
        }
    }

    public static Uri GetAlbumCoverUri(this IImmutableDictionary<DataOption, ImageData> covers, DataOption desiredCoverSize)
    {
        Uri coverArtUri = null;
        // Returns null when the dictionary is null or has no entry for the requested size. There
        // is no fallback to another size.
        if (covers != null && covers.TryGetValue(desiredCoverSize, out ImageData cover))
        {
            coverArtUri = cover.Uri;
        }

        return coverArtUri;
    }

    public static Uri GetChannelCoverUri(this Channel channel, DataOption desiredCoverSize)
    {
        Uri coverArtUri = null;
        ImageResource iconAndImage = channel?.Icons;
        if (iconAndImage != null)
        {
            // FirstOrDefault on a KeyValuePair returns a default pair with a null Value when
            // nothing matches, so the null check below covers that case.
            KeyValuePair<DataOption, ImageData> albumCover = iconAndImage.Images.FirstOrDefault(entry =>
                entry.Key == desiredCoverSize && entry.Value != null);
            if (albumCover.Value != null)
            {
                coverArtUri = albumCover.Value.Uri;
            }
        }

        return coverArtUri;
    }

    private static void SetColorFilter(Drawable drawable, Color color)
    {
        // API 29 (Q) added BlendModeColorFilter, and the PorterDuff overload is used below that
        // level. Both tint with SrcIn, keeping the drawable's alpha.
        if ((int) Build.VERSION.SdkInt >= 29)
        {
            drawable.SetColorFilter(new BlendModeColorFilter(color, BlendMode.SrcIn));
        }
        else
        {
            drawable.SetColorFilter(color, PorterDuff.Mode.SrcIn);
        }
    }
}
