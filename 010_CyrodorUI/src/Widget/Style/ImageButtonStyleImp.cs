/*
 * Sets a per-state background colour by reaching through the element's native Android View to its
 * background, which must be an ElementDrawable or the cast throws.
 */
using Android.Views;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget.Style.Interface.Implementor;

namespace Cyrodor.UI.Widget.Style
{
    public class ImageButtonStyleImp : UIElementStyleImp, IImageButtonStyleImplementor
    {
        public void SetBackgroundColorForState(Color backgroundColor, ControlElementState state)
        {
            ((ElementDrawable)((View)((INativeProperty)Element).NativeElement).Background).SetBackgroundColorForState(backgroundColor, state);
        }
    }
}
