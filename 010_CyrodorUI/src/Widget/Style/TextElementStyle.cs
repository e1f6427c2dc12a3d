/*
 * Holds text appearance settings and copies them to a text implementor after the common element
 * style has been applied. A null Font and a disabled line break position are skipped, so the
 * implementor keeps its own values for those two.
 */
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Widget.Style.Interface;
using Cyrodor.UI.Widget.Style.Interface.Implementor;

namespace Cyrodor.UI.Widget.Style
{
	public class TextElementStyle : UIElementStyle, ITextStyle, ITextFormat, ITextCharacterProperty
	{
		/// <summary>
		/// Marker meaning that no line break position is set. It is the default, and it is never
		/// sent to the implementor.
		/// </summary>
		public const int LINEBREAK_POSITION_DISABLED = -1;

		public bool AdjustFontSizeToWidth { get; set; }

		public Font Font { get; set; }

		public LineBreak LineBreak { get; set; }

		public int Lines { get; set; }

		public int LineBreakPosition { get; set; } = LINEBREAK_POSITION_DISABLED;

		/// <summary>
		/// Defaults to 0.5 and, unlike Font, is always passed on.
		/// </summary>
		public float MinimumScalingFactor { get; set; } = 0.5f;

		public TextAlignment TextAlignment { get; set; } = TextAlignment.Left;

		public Color TextColor { get; set; } = Color.BLACK;

		public override void ApplyToImplementor(IUIElementStyleImplementor implementor)
		{
			base.ApplyToImplementor(implementor);
			var textImplementor = (ITextStyleImplementor)implementor;
			textImplementor.TextColor = TextColor;
			textImplementor.TextAlignment = TextAlignment;
			textImplementor.LineBreak = LineBreak;
			textImplementor.Lines = Lines;
			textImplementor.AdjustFontSizeToWidth = AdjustFontSizeToWidth;
			textImplementor.MinimumScalingFactor = MinimumScalingFactor;
			if (Font != null)
			{
				textImplementor.Font = Font;
			}
			if (LineBreakPosition != LINEBREAK_POSITION_DISABLED)
			{
				textImplementor.LineBreakPosition = LineBreakPosition;
			}
		}
	}
}
