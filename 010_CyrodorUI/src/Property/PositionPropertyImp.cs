/*
 * Reads and writes the view's X and Y, converting pixels to dp on read and dp to pixels on write.
 * No rounding is applied, so fractional values pass through in both directions.
 */
using Android.Views;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Utils;

namespace Cyrodor.UI.Property
{
    /// <summary>
    /// The view's position in its parent, in dp.
    /// </summary>
    public class PositionPropertyImp : DisposablePropertyImp<View>, IPositionPropertyImp
    {
        public float X
        {
            get => NativeView.GetX().ConvertPixelsToDp();
            set => NativeView.SetX(value.ConvertDpToPixels());
        }

        public float Y
        {
            get => NativeView.GetY().ConvertPixelsToDp();
            set => NativeView.SetY(value.ConvertDpToPixels());
        }
    }
}
