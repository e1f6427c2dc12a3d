/*
 * Extends the media route (cast) button with a settable tint color and a refresh of its look when
 * it is attached. Setting TintColor stores the value and at once rebuilds the remote indicator
 * drawable from the media router theme with that tint. Attaching to a window reassigns the route
 * selector so the button redraws its state.
 */
using System;

using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

using AndroidX.Core.Graphics.Drawable;
using AndroidX.MediaRouter.App;
using AndroidX.MediaRouter.Media;

using Color = Cyrodor.UI.Graphic.Color;

namespace Cyrodor.Chromecast.Component
{
    public class CyrodorMediaRouteButton : MediaRouteButton
    {
        /// <summary>
        /// Last color given to TintColor; the getter returns this stored value rather than reading
        /// the drawable back.
        /// </summary>
        private Color tintColor;
        public Color TintColor
        {
            get => tintColor;
            set
            {
                tintColor = value;
                SetTint(tintColor);
            }
        }

        public CyrodorMediaRouteButton(global::Android.Content.Context context)
            : base(context)
        {
        }

        public CyrodorMediaRouteButton(global::Android.Content.Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public CyrodorMediaRouteButton(global::Android.Content.Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, attrs, defStyleAttr)
        {
        }

        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            // Runs after the base attach so the selector swap acts on a button that is already
            // attached.
            FixButtonSkin();
        }

        /// <summary>
        /// Used by the Xamarin.Android runtime when it wraps an existing Java instance of this
        /// view.
        /// </summary>
        protected CyrodorMediaRouteButton(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        private void FixButtonSkin()
        {
            MediaRouteSelector sel = RouteSelector;
            // The empty selector in between means that restoring sel is seen by the base setter as
            // a new value, so its update path runs again.
            RouteSelector = new MediaRouteSelector.Builder().Build();
            RouteSelector = sel;
        }

        private void SetTint(Color color)
        {
            var contextThemeWrapper = new ContextThemeWrapper(Context, Resource.Style.Theme_MediaRouter);

            // Reads the MediaRouteButton attributes under the media router theme, with
            // mediaRouteButtonStyle as the default style attribute, to get the stock indicator
            // drawable.
            var typedArray = contextThemeWrapper.ObtainStyledAttributes(null, Resource.Styleable.MediaRouteButton,
                Resource.Attribute.mediaRouteButtonStyle,
                0);

            var remoteIndicatorDrawable = typedArray.GetDrawable(Resource.Styleable.MediaRouteButton_externalRouteEnabledDrawable);
            // Recycled right after the drawable is read; the typed array must not be used past
            // this point.
            typedArray.Recycle();

            DrawableCompat.SetTint(remoteIndicatorDrawable, (int)color);
            // Each call installs a freshly loaded drawable, so a new tint replaces the old one
            // rather than stacking on it.
            SetRemoteIndicatorDrawable(remoteIndicatorDrawable);
        }
    }
}
