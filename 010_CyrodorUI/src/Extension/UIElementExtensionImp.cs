/*
 * Maps a point from one element's coordinates into another's by comparing the on-screen positions
 * of their Android views, working in dp.
 */
using Android.Views;

using Cyrodor.UI.Graphic;
using Cyrodor.UI.Widget;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Utils;

namespace Cyrodor.UI.Extension
{
    public class UIElementExtensionImp : IUIElementExtensionImp
    {
        public Point ConvertPointToView(IUIElement element, Point point, IUIElement toElement)
        {
            // Both elements must expose a native Android View through INativeProperty, or the
            // casts throw.
            var nativeElement = (View)((INativeProperty)element).NativeElement;
            var nativeToElement = (View)((INativeProperty)toElement).NativeElement;

            var nativeElementLocation = new int[2];
            var nativeToElementLocation = new int[2];

            nativeElement.GetLocationOnScreen(nativeElementLocation);
            nativeToElement.GetLocationOnScreen(nativeToElementLocation);

            // The pixel offset between the two views is converted to dp before the point is added:
            // a view 200 px right of the target, with a point X of 5, gives the dp value of 200 px
            // plus 5.
            return new Point(AndroidUtils.ConvertPixelsToDp(nativeElementLocation[0] - nativeToElementLocation[0]) + point.X, AndroidUtils.ConvertPixelsToDp(nativeElementLocation[1] - nativeToElementLocation[1]) + point.Y);
        }
    }
}
