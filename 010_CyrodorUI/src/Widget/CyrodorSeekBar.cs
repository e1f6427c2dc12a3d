/*
 * Draws a seek bar as three stacked horizontal bars and an optional round scrubber, replacing the
 * base control's drawing because OnDraw does not call the base method. The full track is painted
 * first, then the secondary (buffer) progress over it, then the primary progress, so each later
 * layer covers the start of the earlier one. The control registers itself as its own touch
 * listener during construction. Touch events only toggle IsTouching, and that flag or ShowScrubber
 * decides whether the scrubber circle is drawn. Both flags request a redraw only when their value
 * actually changes.
 */
using System;

using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Cyrodor.UI.Widget
{
    public class CyrodorSeekBar : SeekBar, View.IOnTouchListener
    {
        private const int LINE_THICKNESS = 5;
        private const float RADIUS_RATIO = 1.5f;

        private bool isTouching;
        private bool showScrubber;

        /// <summary>
        /// Track thickness in pixels. OnDraw halves it with integer division on each side of the
        /// centre, so the default 5 yields a 4-pixel bar (2 above, 2 below).
        /// </summary>
        public int BarHeight {get;set;} = CyrodorSeekBar.LINE_THICKNESS;
        private Paint BufferTrackPaint { get; set; } = new Paint { Color = Color.Gray };
        private Paint MaximumTrackPaint { get; set; } = new Paint { Color = Color.White };
        private Paint MinimumTrackPaint { get; set; } = new Paint { Color = Color.Black };
        /// <summary>
        /// Scrubber diameter in pixels. OnDraw uses its integer half as the circle radius, so the
        /// default 7 draws a radius of 3.
        /// </summary>
        public int ScrubberSize {get;set;} = CyrodorSeekBar.LINE_THICKNESS + 2;

        public CyrodorSeekBar(Context context) : base(context) { Init(); }
        public CyrodorSeekBar(Context context, IAttributeSet attrs) : base(context, attrs) { Init(); }
        public CyrodorSeekBar(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { Init(); }

        public Color BufferTrackColor
        {
            get { return BufferTrackPaint.Color; }
            // Replaces the whole Paint object, and the new color shows from the next draw onward.
            set { BufferTrackPaint = new Paint { Color = value }; }
        }

        public Color MaximumTrackColor
        {
            get { return MaximumTrackPaint.Color; }
            // Unlike the other two track paints, this one is created with anti-aliasing on.
            set { MaximumTrackPaint = new Paint { Color = value, AntiAlias = true }; }
        }

        public Color MinimumTrackColor
        {
            get { return MinimumTrackPaint.Color; }
            set { MinimumTrackPaint = new Paint { Color = value }; }
        }

        public bool ShowScrubber
        {
            get { return showScrubber; }
            set
            {
                if (showScrubber == value) return;
                showScrubber = value;
                Invalidate();
            }
        }

        private bool IsTouching
        {
            get { return isTouching; }
            set
            {
                if (isTouching == value) return;
                isTouching = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Only records whether a finger is down. Returning false leaves the event unconsumed, so
        /// the SeekBar's own touch handling and dragging still run.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            switch (e.Action)
            {
                case MotionEventActions.Down:
                case MotionEventActions.Move:
                    IsTouching = true;
                    break;
                case MotionEventActions.Up:
                case MotionEventActions.Cancel:
                    IsTouching = false;
                    break;
            }
            return false;
        }

        private void Init()
        {
            SetOnTouchListener(this);

        }
        
        protected override void OnDraw(Canvas canvas)
        {
            float progress = Progress;
            float max = Max;

            float percentTrackMinimum = 0f;
            float percentTrackSecondary = 0f;

            // Guards the division: with Max of 0 both fractions stay 0 and only the full track is
            // visible.
            if (max > 0)
            {
                percentTrackSecondary = SecondaryProgress / max;
                percentTrackMinimum = progress / max;
            }
            
            var trackArea = new Rect
            {
                Bottom = (Height / 2) + (BarHeight / 2),
                Top = (Height / 2) - (BarHeight / 2),
                Right = Width - PaddingRight,
                Left = PaddingLeft
            };
            
            
            // Example: a track from 10 to 210 with Progress 30 of Max 100 gives 10 + (int)(200 *
            // 0.3) = 70. The cast truncates toward the left.
            int minimumTrackRight = trackArea.Left + (int)((trackArea.Right - trackArea.Left) * percentTrackMinimum);
            int secondaryTrackRight = trackArea.Left + (int)((trackArea.Right - trackArea.Left) * percentTrackSecondary);


            var halfHeight = ScrubberSize / 2;
            
            //DRAW MAXIMUM
            var maximumArea = new Rect
            {
                Bottom = trackArea.Bottom,
                Top = trackArea.Top,
                Left = trackArea.Left,
                Right = trackArea.Right
            };
            canvas.DrawRect(maximumArea, MaximumTrackPaint);

            var secondaryArea = new Rect
            {
                Bottom = trackArea.Bottom,
                Top = trackArea.Top,
                Left = trackArea.Left,
                Right = secondaryTrackRight
            };
            canvas.DrawRect(secondaryArea, BufferTrackPaint);

            var minimumArea = new Rect
            {
                Bottom = trackArea.Bottom,
                Top = trackArea.Top,
                Left = trackArea.Left,
                Right = minimumTrackRight
            };
            canvas.DrawRect(minimumArea, MinimumTrackPaint);
            
            if (IsTouching || ShowScrubber)
            {
                // halfHeight is the integer half of ScrubberSize (7 gives 3). Example: track width
                // 200 at 50% with left 0 gives 0 + (200 - 7) * 0.5 + 3 = 99.5.
                float cx = trackArea.Left + ((trackArea.Right - trackArea.Left - ScrubberSize) * percentTrackMinimum) + halfHeight;
                // Centres the circle vertically on the track and uses the integer half size as its
                // radius.
                canvas.DrawCircle(cx, trackArea.Top + (trackArea.Height() / 2),  halfHeight, MinimumTrackPaint);
            }
        }
        
    }
}
