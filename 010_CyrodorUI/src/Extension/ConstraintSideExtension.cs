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
            // Values not listed below return ConstraintSet.ParentId. Start and End follow the
            // layout direction, while Left and Right are fixed sides.
            int nativeConstraintSide = (int)ConstraintSet.ParentId;
            switch (constraintSide)
            {
                case ConstraintSide.Bottom:
                    nativeConstraintSide = (int)ConstraintSet.Bottom;
                    break;
                case ConstraintSide.End:
                    nativeConstraintSide = (int)ConstraintSet.End;
                    break;
                case ConstraintSide.Start:
                    nativeConstraintSide = (int)ConstraintSet.Start;
                    break;
                case ConstraintSide.Left:
                    nativeConstraintSide = (int)ConstraintSet.Left;
                    break;
                case ConstraintSide.Right:
                    nativeConstraintSide = (int)ConstraintSet.Right;
                    break;
                case ConstraintSide.Top:
                    nativeConstraintSide = (int)ConstraintSet.Top;
                    break;
            }

            return nativeConstraintSide;
        }
    }
}
