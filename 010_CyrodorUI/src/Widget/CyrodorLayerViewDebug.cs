/*
 * Adds timing to the layer view when Name is set. Each draw, layout and measure pass is timed with
 * one Stopwatch, and the elapsed milliseconds are written to the console together with the pass's
 * inputs. When Name is null or empty, each override only calls the base method, so the view
 * behaves like its parent.
 */
using System;
using System.Diagnostics;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Cyrodor.UI.Widget
{
    public class CyrodorLayerViewDebug : CyrodorLayerView, IContainerDebugName
    {
        /// <summary>
        /// All three passes share this Stopwatch. Restart zeroes it at the start of each timed
        /// pass, so readings never add up across passes.
        /// </summary>
        private readonly Stopwatch stopwatch = new Stopwatch();
        public CyrodorLayerViewDebug(Context context) : base(context)
        {
            
        }

        public CyrodorLayerViewDebug(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public CyrodorLayerViewDebug(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public string Name { get; set; }

        protected override void OnDraw(Canvas canvas)
        {
            if (string.IsNullOrEmpty(Name))
            {
                base.OnDraw(canvas);
                return;
            }
            // ElapsedMilliseconds is a whole number, so a pass faster than one millisecond logs 0.
            stopwatch.Restart();
            base.OnDraw(canvas);
            stopwatch.Stop();
            Console.WriteLine($"OnDraw {Name}: {stopwatch.ElapsedMilliseconds}");
        }

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            if (string.IsNullOrEmpty(Name))
            {
                base.OnLayout(changed, left, top, right, bottom);
                return;
            }
            stopwatch.Restart();
            base.OnLayout(changed, left, top, right, bottom);
            stopwatch.Stop();
            Console.WriteLine($"OnLayout {Name}: {changed} l:{left} t:{top} r:{right} b:{bottom}, time:{stopwatch.ElapsedMilliseconds}");
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            if (string.IsNullOrEmpty(Name))
            {
                base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
                return;
            }
            // The sizes are read from the incoming specs before base.OnMeasure runs, so the log
            // shows the constraints given by the parent, not the size this view measured itself
            // to.
            int width = MeasureSpec.GetSize(widthMeasureSpec);
            int height = MeasureSpec.GetSize(heightMeasureSpec);

            stopwatch.Restart();
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
            stopwatch.Stop();

            // The logged modes tell the cases apart: for example, a width logged with mode AtMost
            // is an upper limit, not a fixed width.
            Console.WriteLine($"OnMeasure {Name} -Time:{stopwatch.ElapsedMilliseconds} -size {width}x{height} -mode W:{MeasureSpec.GetMode(widthMeasureSpec)} h:{MeasureSpec.GetMode(heightMeasureSpec)}");
        }
    }
}
