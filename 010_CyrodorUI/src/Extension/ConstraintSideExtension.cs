/*
 * Translates a cross-platform ConstraintSide into the matching ConstraintSet side constant for use
 * in native constraint calls.
 */
using Android.Content.Res;
using Android.Webkit;
using AndroidX.ConstraintLayout.Widget;
using Cyrodor.UI.Widget;
using Orientation = Android.Widget.Orientation;

namespace Cyrodor.UI.Extension
{
    public static class ConstraintSideExtension
    {
        public static int ToNative(this ConstraintSide constraintSide)
        {
            // Starts as ConstraintSet.ParentId, so any value the switch does not handle, such as
            // an integer cast to the enum, returns ParentId instead of a side constant.
            int nativeConstraintSide = ConstraintSet.ParentId;
            switch (constraintSide)
            {
                case ConstraintSide.Bottom:
                    nativeConstraintSide = ConstraintSet.Bottom;
                    break;
                case ConstraintSide.End:
                    nativeConstraintSide = ConstraintSet.End;
                    break;
                case ConstraintSide.Start:
                    nativeConstraintSide = ConstraintSet.Start;
                    break;
                // Left and Right stay distinct from Start and End, which ConstraintSet resolves
                // according to layout direction.
                case ConstraintSide.Left:
                    nativeConstraintSide = ConstraintSet.Left;
                    break;
                case ConstraintSide.Right:
                    nativeConstraintSide = ConstraintSet.Right;
                    break;
                case ConstraintSide.Top:
                    nativeConstraintSide = ConstraintSet.Top;
                    break;
            }

            return nativeConstraintSide;
        }
    }
}
