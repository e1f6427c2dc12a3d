/*
 * Builds an ImageButton's drawable from two resource names as a StateListDrawable and rebuilds it
 * whenever either name changes. ImageTextButtonImp reuses both static helpers.
 */
using Android.Graphics.Drawables;
using Android.Widget;
using Cyrodor.UI.Property.Interface.Implementor;

namespace Cyrodor.UI.Property
{
    /// <summary>
    /// The images of an ImageButton, by drawable resource name: the normal one, and the one shown
    /// while pressed.
    /// </summary>
    public class ImageButtonImp : DisposablePropertyImp<ImageButton>, IImageButtonPropertyImp
    {
        private string image;
        private string imagePressed;

        public string Image
        {
            get => image;
            set
            {
                image = value;
                // Setting either name rebuilds the whole drawable from both stored names.
                UpdateImage();
            }
        }

        public string ImagePressed
        {
            get => imagePressed;
            set
            {
                imagePressed = value;
                UpdateImage();
            }
        }

        private void UpdateImage()
        {
            NativeView.SetImageDrawable(MakeStateDrawable(NativeView, image, imagePressed));
        }

        internal static Drawable MakeStateDrawable(Android.Views.View view, string image, string imagePressed)
        {
            var states = new StateListDrawable();
            var pressed = GetDrawable(view, imagePressed);
            // Pressed goes first because StateListDrawable picks the first entry that matches, and
            // the empty state set added below matches every state.
            if (pressed != null)
                states.AddState(new[] { Android.Resource.Attribute.StatePressed }, pressed);
            var normal = GetDrawable(view, image);
            // An empty state array matches any state, so this image is the fallback.
            if (normal != null)
                states.AddState(new int[0], normal);
            // When both names are null or unknown, the result is an empty StateListDrawable, not
            // null.
            return states;
        }

        internal static Drawable GetDrawable(Android.Views.View view, string resourceName)
        {
            if (resourceName == null)
                return null;
            // The name is looked up as a drawable in the app's own package. GetIdentifier returns
            // 0 when no such resource exists, and that gives null.
            var resId = view.Context.Resources.GetIdentifier(resourceName, "drawable", view.Context.PackageName);
            return resId != 0 ? view.Context.Resources.GetDrawable(resId, view.Context.Theme) : null;
        }
    }
}
