/*
 * Adds timing logs to the cell view for the measure, layout and draw passes. Each pass runs the
 * base pass between a restart and a stop of one shared stopwatch, then prints the elapsed
 * milliseconds to the console. Logging happens only when Name is non-empty; otherwise each
 * override just forwards to the base pass. The measure log also shows the offered size and mode
 * decoded from each measure spec.
 */
using System;
using System.Diagnostics;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using static Android.Views.View;
using AndroidX.ConstraintLayout.Widget;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Widget
{
	public class AndroidCellViewDebug : AndroidCellView, IContainerDebugName
	{
		/// <summary>
		/// One instance serves all three passes, and each pass restarts it, so a reading covers
		/// only the pass that printed it.
		/// </summary>
		private readonly Stopwatch stopwatch = new Stopwatch();

		public AndroidCellViewDebug(Context context)
	: base(context)
		{
		}

		public AndroidCellViewDebug(Context context, IAttributeSet attrs)
			: base(context, attrs)
		{
		}

		public AndroidCellViewDebug(Context context, IAttributeSet attrs, int defStyleAttr)
			: base(context, attrs, defStyleAttr)
		{
		}

		public string Name { get; set; }

		protected override void OnDraw(Canvas canvas)
		{
			if (string.IsNullOrEmpty(this.Name))
			{
				base.OnDraw(canvas);
				return;
			}

			this.stopwatch.Restart();
			base.OnDraw(canvas);
			this.stopwatch.Stop();
			Console.WriteLine($"OnDraw {this.Name}: {this.stopwatch.ElapsedMilliseconds}");
		}

		protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
		{
			if (string.IsNullOrEmpty(this.Name))
			{
				base.OnLayout(changed, left, top, right, bottom);
				return;
			}

			this.stopwatch.Restart();
			base.OnLayout(changed, left, top, right, bottom);
			this.stopwatch.Stop();
			Console.WriteLine($"OnLayout {this.Name}: {changed} l:{left} t:{top} r:{right} b:{bottom}, time:{this.stopwatch.ElapsedMilliseconds}");
		}

		protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
		{
			if (string.IsNullOrEmpty(this.Name))
			{
				base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
				return;
			}

			// The sizes are read from the specs before the base pass runs, so the log shows what
			// the parent offered rather than the size the view chose.
			int width = MeasureSpec.GetSize(widthMeasureSpec);
			int height = MeasureSpec.GetSize(heightMeasureSpec);
			this.stopwatch.Restart();
			base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
			this.stopwatch.Stop();
			Console.WriteLine($"OnMeasure {this.Name} -Time:{this.stopwatch.ElapsedMilliseconds} -size {width}x{height} -mode W:{MeasureSpec.GetMode(widthMeasureSpec)} h:{MeasureSpec.GetMode(heightMeasureSpec)}");
		}
	}
}
