/*
 * Places a press-aware drawable in one of a Button's compound-drawable slots, chosen opposite the
 * text position. Image, ImagePressed and TextPosition are stored, and each change rebuilds the
 * drawable through ImageButtonImp.MakeStateDrawable. PaddingImageText sets the gap between the
 * image and the text.
 */
using System;
using Android.Widget;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Utils;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property
{
    /// <summary>
    /// The image of a text button, drawn beside the text on the side TextPosition leaves free.
    /// </summary>
    public class ImageTextButtonImp : DisposablePropertyImp<Button>, IImageTextButtonPropertyImp
    {
        private string image;
        private string imagePressed;
        private int paddingImageText;
        private TextPosition textPosition;

        public string Image
        {
            get => image;
            set
            {
                image = value;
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

        public int PaddingImageText
        {
            get => paddingImageText;
            set
            {
                paddingImageText = value;
                // The getter returns the stored value unchanged; only the view receives the
                // converted and rounded pixel value.
                NativeView.CompoundDrawablePadding = (int)Math.Round(value.ConvertDpToPixels());
            }
        }

        public TextPosition TextPosition
        {
            get => textPosition;
            set
            {
                textPosition = value;
                UpdateImage();
            }
        }

        private void UpdateImage()
        {
            // The drawable is rebuilt in full even when only TextPosition changed.
            var drawable = ImageButtonImp.MakeStateDrawable(NativeView, image, imagePressed);
            // The call's slots are left, top, right and bottom, and each call overwrites all four.
            // Text Left puts the image on the right, Top puts it at the bottom and Bottom puts it
            // at the top. Right, and any other value, put it on the left.
            switch (textPosition)
            {
                case TextPosition.Left:
                    NativeView.SetCompoundDrawablesWithIntrinsicBounds(null, null, drawable, null);
                    break;
                case TextPosition.Top:
                    NativeView.SetCompoundDrawablesWithIntrinsicBounds(null, null, null, drawable);
                    break;
                case TextPosition.Bottom:
                    NativeView.SetCompoundDrawablesWithIntrinsicBounds(null, drawable, null, null);
                    break;
                default:
                    NativeView.SetCompoundDrawablesWithIntrinsicBounds(drawable, null, null, null);
                    break;
            }
        }
    }
}
