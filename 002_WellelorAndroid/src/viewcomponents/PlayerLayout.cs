/*
 * Routes touches between a foreground player layer and its gesture handling. The "player_layer"
 * layer is fetched lazily, and the touch point is converted to dp before any hit test. A visible
 * SmartTunerView whose frame contains the point takes the event first. Otherwise, while the player
 * root is visible, each Down decides whether the gesture started inside the player. Later events
 * of that gesture are forwarded to GestureRoot only if it did.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Wellelor.Core.Page;
using Wellelor.Core.Page.Component;
using MobileAPI;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Utils;
using Cyrodor.UI.Widget;

namespace Wellelor.Android.viewcomponents
{
    /// <summary>
    /// PlayerLayout
    /// </summary>
    public class PlayerLayout : CyrodorLayerView
    {
        /// <summary>
        /// Resolved through ServiceLocator when the view is constructed.
        /// </summary>
        private readonly ILayerService layerService = ServiceLocator.GetService<ILayerService>();
        /// <summary>
        /// Carries the Down decision across the Move and Up events of the same gesture.
        /// </summary>
        private bool isDown;
        private PlayerLayerForegroundWindow layer;

        /// <inheritdoc/>
        public PlayerLayout(Context context) : base(context)
        {
        }

        /// <inheritdoc/>
        public PlayerLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <inheritdoc/>
        public PlayerLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        /// <inheritdoc/>
        public override bool DispatchTouchEvent(MotionEvent e)
        {
            // Cached after the first lookup; the cast throws if the layer registered under that
            // name is of another type.
            this.layer ??= (PlayerLayerForegroundWindow)this.layerService.GetLayer("player_layer");
            var point = new Point(AndroidUtils.ConvertPixelsToDp(e.GetX()), AndroidUtils.ConvertPixelsToDp(e.GetY()));

            // Checked before the player so the tuner wins for any touch inside its frame, even
            // mid-gesture, and such events are always reported as handled.
            if (this.layer.SmartTunerView != null &&
                this.layer.SmartTunerView.Visibility == Cyrodor.UI.Property.Interface.Visibility.Visible &&
                this.layer.SmartTunerView.Frame.IsPointInside(point))
            {
                ((View)this.layer.SmartTunerView.NativeElement).DispatchTouchEvent(e);
                return true;
            }

            if (this.layer.PlayerRoot != null &&
                this.layer.PlayerRoot.Visibility == Cyrodor.UI.Property.Interface.Visibility.Visible)
            {
                // If IsInsidePlayer is null, isDown keeps its value from the previous gesture.
                if (e.Action == MotionEventActions.Down && this.layer.IsInsidePlayer != null)
                {
                    this.isDown = this.layer.IsInsidePlayer(point);
                }

                if (this.isDown)
                {
                    ((View)this.layer.GestureRoot.NativeElement).DispatchTouchEvent(e);
                }
            }
            else if (e.Action == MotionEventActions.Down)
            {
                this.isDown = false;
            }

            // base.DispatchTouchEvent is never called, so the two forwards above are the only
            // delivery paths; false reports the event as unhandled.
            return this.isDown;
        }

        protected override void OnDetachedFromWindow()
        {
            base.OnDetachedFromWindow();
            // Dropping the cached layer forces a fresh lookup after the view is attached again.
            this.layer = null;
        }
    }
}
