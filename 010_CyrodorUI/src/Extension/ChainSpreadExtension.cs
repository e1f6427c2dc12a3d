/*
 * Maps the cross-platform ChainSpread values to ConstraintSet chain style constants. Only Packed
 * and SpreadInside get their own styles. Fill, FillEqually, Spread and any value outside the enum
 * all become ConstraintSet.ChainSpread, so the native chain cannot tell them apart.
 */
using Android.Content.Res;
using Android.Webkit;
using AndroidX.ConstraintLayout.Widget;
using Cyrodor.UI.Widget;
using Orientation = Android.Widget.Orientation;

namespace Cyrodor.UI.Extension
{
    public static class ChainSpreadExtension
    {
        public static int ToNative(this ChainSpread chainSpread)
        {
            switch (chainSpread)
            {
                case ChainSpread.Fill:
                    return ConstraintSet.ChainSpread;
                case ChainSpread.FillEqually:
                    return ConstraintSet.ChainSpread;
                case ChainSpread.Packed:
                    return ConstraintSet.ChainPacked;
                case ChainSpread.SpreadInside:
                    return ConstraintSet.ChainSpreadInside;
                case ChainSpread.Spread:
                    return ConstraintSet.ChainSpread;
                default:
                    return ConstraintSet.ChainSpread;
            }
        }
    }
}
