/*
 * Tints the element's native SwitchCompat. The thumb gets one colour for every state. The track
 * colours are cached and combined in UpdateTrack, so setting either track colour rebuilds the
 * track tint from both.
 */
using Android.Content.Res;
using AndroidX.AppCompat.Widget;
using Cyrodor.UI.Extension;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget.Style.Interface.Implementor;
using Color = Cyrodor.UI.Graphic.Color;

namespace Cyrodor.UI.Widget.Style
{
    /// <summary>
    /// Colours of a SwitchCompat: the thumb, and the track when on and when off.
    /// </summary>
    public class ToggleStyleImp : UIElementStyleImp, IToggleStyleImplementor
    {
        private Color thumbColor;
        private Color trackColor;
        private Color trackOffColor;

        public Color ThumbColor
        {
            get => thumbColor;
            set
            {
                thumbColor = value;
                NativeSwitch.ThumbTintList = ColorStateList.ValueOf(value.ToNative());
            }
        }

        public Color TrackColor
        {
            get => trackColor;
            set
            {
                trackColor = value;
                UpdateTrack();
            }
        }

        public Color TrackOffBorderColor { get; set; }

        public Color TrackOffColor
        {
            get => trackOffColor;
            set
            {
                trackOffColor = value;
                UpdateTrack();
            }
        }

        private SwitchCompat NativeSwitch => (SwitchCompat)((INativeProperty)Element).NativeElement;

        private void UpdateTrack()
        {
            // Android uses the first state set that matches, so the checked entry must come first
            // and the empty set, which matches any state, must come last. A missing on colour
            // falls back to black, and a missing off colour falls back to the on colour.
            var on = trackColor ?? Color.BLACK;
            var off = trackOffColor ?? on;
            NativeSwitch.TrackTintList = new ColorStateList(
                new[] { new[] { Android.Resource.Attribute.StateChecked }, new int[0] },
                new int[] { on.ToNative(), off.ToNative() });
        }
    }
}
