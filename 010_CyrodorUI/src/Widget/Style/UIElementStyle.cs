/*
 * A plain, platform-free record of an element's look and layout, in which each property just
 * stores a value. The defaults are a transparent background, a black border, all corners rounded,
 * wrap sizing and full opacity. ApplyToImplementor copies the values onto an implementor, and
 * subclasses override it to call this base first and then pass on their own settings. Zero sizes,
 * zero percents and corner radii under one are not sent, which leaves the implementor's own values
 * in place.
 */
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget.Style.Interface;
using Cyrodor.UI.Widget.Style.Interface.Implementor;

namespace Cyrodor.UI.Widget.Style
{
	public class UIElementStyle : IUIElementStyleProxy, IUIElementStyle, IGraphicProperty, IVisibilityProperty, IPaddingProperty, IMarginProperty, ILayoutParams
	{
		public int BorderWidth { get; set; }

		public float CornerRadius { get; set; }

		public GradientInfo GradientInfo { get; set; }

		public int Height { get; set; }

		public float HeightPercent { get; set; }

		public LayoutGravity HorizontalLayoutGravity { get; set; }

		/// <summary>
		/// Write-only shortcut that sets all four margins to one value; there is no single margin
		/// to read back.
		/// </summary>
		public int Margin
		{
			set
			{
				MarginBottom = value;
				MarginLeft = value;
				MarginTop = value;
				MarginRight = value;
			}
		}

		public int MarginBottom { get; set; }

		public int MarginLeft { get; set; }

		public int MarginRight { get; set; }

		public int MarginTop { get; set; }

		public int Padding
		{
			set
			{
				PaddingBottom = value;
				PaddingLeft = value;
				PaddingTop = value;
				PaddingRight = value;
			}
		}

		public int PaddingBottom { get; set; }

		public int PaddingLeft { get; set; }

		public int PaddingRight { get; set; }

		public int PaddingTop { get; set; }

		public LayoutGravity VerticalLayoutGravity { get; set; }

		public Visibility Visibility { get; set; }

		public int Width { get; set; }

		public float WidthPercent { get; set; }

		public Color BackgroundColor { get; set; } = Color.TRANSPARENT;

		public Color BorderColor { get; set; } = Color.BLACK;

		public Corners CornersWithRadius { get; set; } = Corners.All;

		public SizeMode HeightMode { get; set; } = SizeMode.Wrap;

		public float Opacity { get; set; } = 1f;

		public SizeMode WidthMode { get; set; } = SizeMode.Wrap;

		/// <summary>
		/// Padding and margin go over as four values each through the setter methods, not through
		/// the write-only shortcuts.
		/// </summary>
		public virtual void ApplyToImplementor(IUIElementStyleImplementor implementor)
		{
			implementor.BackgroundColor = BackgroundColor;
			implementor.BorderColor = BorderColor;
			implementor.BorderWidth = BorderWidth;
			implementor.HeightMode = HeightMode;
			implementor.WidthMode = WidthMode;
			implementor.HorizontalLayoutGravity = HorizontalLayoutGravity;
			implementor.VerticalLayoutGravity = VerticalLayoutGravity;
			implementor.Visibility = Visibility;
			implementor.Opacity = Opacity;
			implementor.SetPadding(PaddingLeft, PaddingTop, PaddingRight, PaddingBottom);
			implementor.SetMargin(MarginLeft, MarginTop, MarginRight, MarginBottom);
			implementor.GradientInfo = GradientInfo;
			implementor.CornersWithRadius = CornersWithRadius;
			// Here 0 means unset, so an explicit size of 0 is never applied through the style.
			if (Height != 0)
			{
				implementor.Height = Height;
			}
			if (Width != 0)
			{
				implementor.Width = Width;
			}
			// The radius is truncated before the test, so 0.6 becomes 0 and is skipped, while 1.5
			// becomes 1 and is sent as 1.5.
			if ((int)CornerRadius > 0)
			{
				implementor.CornerRadius = CornerRadius;
			}
			if (HeightPercent != 0f)
			{
				implementor.HeightPercent = HeightPercent;
			}
			if (WidthPercent != 0f)
			{
				implementor.WidthPercent = WidthPercent;
			}
		}

		public void SetMargin(int left, int top, int right, int bottom)
		{
			MarginLeft = left;
			MarginTop = top;
			MarginRight = right;
			MarginBottom = bottom;
		}

		public void SetPadding(int left, int top, int right, int bottom)
		{
			PaddingLeft = left;
			PaddingTop = top;
			PaddingRight = right;
			PaddingBottom = bottom;
		}
	}
}
