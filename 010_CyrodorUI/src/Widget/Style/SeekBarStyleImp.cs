/*
 * Forwards bar height and scrubber size straight to the element's native CyrodorSeekBar and reads
 * them back from it, so these two are never cached here. The three track colours are cached, and
 * only non-null values are converted and pushed.
 */
using Cyrodor.UI.Extension;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget.Style.Interface.Implementor;

namespace Cyrodor.UI.Widget.Style
{
    /// <summary>
    /// Bar and scrubber sizes and track colours of a CyrodorSeekBar; a colour left null keeps the
    /// seek bar's own.
    /// </summary>
    public class SeekBarStyleImp : UIElementStyleImp, ISeekBarStyleImplementor
    {
        private Color bufferingTrackColor;
        private Color maximumTrackColor;
        private Color minimumTrackColor;

        public int BarHeight
        {
            get => NativeSeekBar.BarHeight;
            set => NativeSeekBar.BarHeight = value;
        }

        public Color BufferingTrackColor
        {
            get => bufferingTrackColor;
            set
            {
                bufferingTrackColor = value;
                // Setting null afterwards only clears the cached value: the getter then returns
                // null while the bar keeps showing the last colour pushed to it.
                if (value != null)
                    NativeSeekBar.BufferTrackColor = value.ToNative();
            }
        }

        public Color MaximumTrackColor
        {
            get => maximumTrackColor;
            set
            {
                maximumTrackColor = value;
                if (value != null)
                    NativeSeekBar.MaximumTrackColor = value.ToNative();
            }
        }

        public Color MinimumTrackColor
        {
            get => minimumTrackColor;
            set
            {
                minimumTrackColor = value;
                if (value != null)
                    NativeSeekBar.MinimumTrackColor = value.ToNative();
            }
        }

        public int ScrubberSize
        {
            get => NativeSeekBar.ScrubberSize;
            set => NativeSeekBar.ScrubberSize = value;
        }

        private CyrodorSeekBar NativeSeekBar => (CyrodorSeekBar)((INativeProperty)Element).NativeElement;
    }
}
