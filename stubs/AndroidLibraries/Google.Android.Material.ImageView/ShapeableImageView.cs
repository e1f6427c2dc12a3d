// Stand-in for Google.Android.Material.ImageView.ShapeableImageView: an ImageView with a shape appearance.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Google.Android.Material.Shape;

namespace Google.Android.Material.ImageView
{
    public partial class ShapeableImageView : global::Android.Widget.ImageView
    {
        public ShapeableImageView(Context context) : base(context) { }
        public ShapeableImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ShapeableImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected ShapeableImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// The model is only stored here, while the widget applies it to its outline and drawing.
        /// </summary>
        public ShapeAppearanceModel ShapeAppearanceModel { get; set; } = new ShapeAppearanceModel();
    }
}
