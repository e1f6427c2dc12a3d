/*
 * Translates a pixel point from one Android view's coordinates into another's using their
 * positions on screen.
 */
using Android.Views;

namespace Cyrodor.UI.Extension
{
    public static class ViewExtension
    {
        public static global::Android.Graphics.Point ConvertPointToView(this View view, global::Android.Graphics.Point pointToConvert, View toView)
        {
            var nativeElementLocation = new int[2];
            var nativeToElementLocation = new int[2];

            view.GetLocationOnScreen(nativeElementLocation);
            toView.GetLocationOnScreen(nativeToElementLocation);

            // Works in raw pixels with no dp conversion: a view at (50, 80) on screen, a target at
            // (10, 20) and a point (5, 5) give (45, 65).
            return new global::Android.Graphics.Point(nativeElementLocation[0] - nativeToElementLocation[0] + pointToConvert.X, nativeElementLocation[1] - nativeToElementLocation[1] + pointToConvert.Y);
        }
    }
}
