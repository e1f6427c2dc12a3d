// Stand-in for Android.Widget.ImageView: holds the drawable or bitmap set on it and its scale settings; nothing is drawn.
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
    public partial class ImageView : Android.Views.View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Drawable Drawable { get; private set; }
        public ScaleType GetScaleType() => scaleType;
        /// <summary>
        /// Returns whatever was last set, null by default; Android's getImageMatrix gives an
        /// identity matrix when there is no draw matrix.
        /// </summary>
        public Matrix ImageMatrix { get; set; }
        public bool AdjustViewBounds { get; private set; }

        private ScaleType scaleType = ScaleType.FitCenter;

        public virtual void SetImageDrawable(Drawable drawable) => Drawable = drawable;
        public virtual void SetImageBitmap(Bitmap bm) => Drawable = bm == null ? null : new BitmapDrawable(bm);
        /// <summary>
        /// A null scale type is stored here; Android throws NullPointerException for it.
        /// </summary>
        public void SetScaleType(ScaleType scaleType) => this.scaleType = scaleType;
        public void SetAdjustViewBounds(bool adjustViewBounds) => AdjustViewBounds = adjustViewBounds;

        public sealed class ScaleType : Java.Lang.Object
        {
            private ScaleType(string name) { Name = name; }
            public string Name { get; }
            public static readonly ScaleType Matrix = new ScaleType("MATRIX");
            public static readonly ScaleType FitXy = new ScaleType("FIT_XY");
            public static readonly ScaleType FitStart = new ScaleType("FIT_START");
            public static readonly ScaleType FitCenter = new ScaleType("FIT_CENTER");
            public static readonly ScaleType FitEnd = new ScaleType("FIT_END");
            public static readonly ScaleType Center = new ScaleType("CENTER");
            public static readonly ScaleType CenterCrop = new ScaleType("CENTER_CROP");
            public static readonly ScaleType CenterInside = new ScaleType("CENTER_INSIDE");
            public override string ToString() => Name;
        }
    }
}
