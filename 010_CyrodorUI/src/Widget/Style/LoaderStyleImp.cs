/*
 * Keeps the loader colour and tints the native ProgressBar's indeterminate drawable with a
 * single-colour state list, so the colour is the same in every state.
 */
using Android.Content.Res;
using Android.Widget;
using Cyrodor.UI.Extension;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget.Style.Interface.Implementor;
using Color = Cyrodor.UI.Graphic.Color;

namespace Cyrodor.UI.Widget.Style
{
    public class LoaderStyleImp : UIElementStyleImp, ILoaderStyleImplementor
    {
        private Color color;

        public Color Color
        {
            get => color;
            set
            {
                color = value;
                ((ProgressBar)((INativeProperty)Element).NativeElement).IndeterminateTintList = ColorStateList.ValueOf(value.ToNative());
            }
        }
    }
}
