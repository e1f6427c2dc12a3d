// Stand-in for AndroidX MediaRouteButton: the cast button view; holds its route selector and its
// remote indicator drawable.
using System;
using Android.Runtime;
using Android.Util;
using AndroidX.MediaRouter.Media;

namespace AndroidX.MediaRouter.App
{
    public partial class MediaRouteButton : global::Android.Views.View
    {
        public MediaRouteButton(global::Android.Content.Context context) : base(context) { }
        public MediaRouteButton(global::Android.Content.Context context, IAttributeSet attrs) : base(context, attrs) { }
        public MediaRouteButton(global::Android.Content.Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected MediaRouteButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// A null selector is stored here; the library's setter throws for null.
        /// </summary>
        public MediaRouteSelector RouteSelector { get; set; } = new MediaRouteSelector.Builder().Build();

        public global::Android.Graphics.Drawables.Drawable RemoteIndicatorDrawable { get; private set; }

        public void SetRemoteIndicatorDrawable(global::Android.Graphics.Drawables.Drawable remoteIndicatorDrawable) => RemoteIndicatorDrawable = remoteIndicatorDrawable;

        public new virtual void OnAttachedToWindow() => base.OnAttachedToWindow();
    }
}
