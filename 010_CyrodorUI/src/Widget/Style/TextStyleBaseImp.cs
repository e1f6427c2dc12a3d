/*
 * Base for native text styling. It stores the last line break and text alignment itself and
 * reports each change to the subclass through a hook. The other text properties are left for
 * subclasses to store or forward.
 */
using System;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget.Style.Interface;
using Cyrodor.UI.Widget.Style.Interface.Implementor;

namespace Cyrodor.UI.Widget.Style
{
	public abstract class TextStyleBaseImp : UIElementStyleImp, ITextStyleImplementor, IUIElementStyleImplementor, IUIElementStyle, IGraphicProperty, IVisibilityProperty, IPaddingProperty, IMarginProperty, ILayoutParams, IDisposable, ITextStyle, ITextFormat, ITextCharacterProperty
	{
		private LineBreak lineBreak;
		private TextAlignment textAlignment;

		public abstract bool AdjustFontSizeToWidth { get; set; }

		public abstract Font Font { get; set; }

		public abstract int LineBreakPosition { get; set; }

		public abstract int Lines { get; set; }

		public abstract float MinimumScalingFactor { get; set; }

		public abstract Color TextColor { get; set; }

		/// <summary>
		/// Called from the LineBreak setter after the field is updated. It runs on every
		/// assignment, including one that repeats the current value.
		/// </summary>
		protected abstract void OnLineBreakChanged(LineBreak lineBreak);

		protected abstract void OnTextAlignementChanged(TextAlignment textAlignment);

		public LineBreak LineBreak
		{
			get { return lineBreak; }
			set
			{
				lineBreak = value;
				OnLineBreakChanged(lineBreak);
			}
		}

		public TextAlignment TextAlignment
		{
			get { return textAlignment; }
			set
			{
				textAlignment = value;
				OnTextAlignementChanged(textAlignment);
			}
		}
	}
}
