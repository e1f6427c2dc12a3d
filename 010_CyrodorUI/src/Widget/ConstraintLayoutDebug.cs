/*
 * A ConstraintLayout that can time its own measure, layout and draw passes for debugging. When
 * Name is set, each pass restarts the shared stopwatch, runs the base pass, stops the stopwatch
 * and writes the name, the elapsed milliseconds and the pass arguments to the console. With a null
 * or empty Name, every override only forwards to the base pass, so the layout behaves like a plain
 * ConstraintLayout.
 */
using System;
using System.Diagnostics;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using AndroidX.ConstraintLayout.Widget;
using static Android.Views.View;

namespace Cyrodor.UI.Widget
{
	public class ConstraintLayoutDebug : ConstraintLayout, IContainerDebugName
	{
		/// <summary>
		/// Shared by all three passes. Each pass restarts it, so a logged time never includes an
		/// earlier pass.
		/// </summary>
		private readonly Stopwatch stopwatch = new Stopwatch();

		public ConstraintLayoutDebug(Context context)
	: base(context)
		{
		}

		public ConstraintLayoutDebug(Context context, IAttributeSet attrs)
			: base(context, attrs)
		{
		}

		public ConstraintLayoutDebug(Context context, IAttributeSet attrs, int defStyleAttr)
			: base(context, attrs, defStyleAttr)
		{
		}

		public ConstraintLayoutDebug(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
			: base(context, attrs, defStyleAttr, defStyleRes)
		{
		}

		/// <summary>
		/// Turns logging on when non-empty and labels each line, so several debug layouts can be
		/// told apart in one log.
		/// </summary>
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

			// Captured before the base pass, so the log shows the space the parent offered and its
			// modes, not the size that was measured.
			int width = MeasureSpec.GetSize(widthMeasureSpec);
			int height = MeasureSpec.GetSize(heightMeasureSpec);
			this.stopwatch.Restart();
			base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
			this.stopwatch.Stop();
			Console.WriteLine($"OnMeasure {this.Name} -Time:{this.stopwatch.ElapsedMilliseconds} -size {width}x{height} -mode W:{MeasureSpec.GetMode(widthMeasureSpec)} h:{MeasureSpec.GetMode(heightMeasureSpec)}");
		}
	}
}
