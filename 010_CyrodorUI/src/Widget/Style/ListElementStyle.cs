/*
 * Holds list settings (scroll bars, bounce, separator visibility, colour and insets) and copies
 * them onto a list implementor after the shared element style has been applied.
 */
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget.Style.Interface;
using Cyrodor.UI.Widget.Style.Interface.Implementor;

namespace Cyrodor.UI.Widget.Style
{
	public class ListElementStyle : UIElementStyle, IListStyle, IUIElementStyle, IGraphicProperty, IVisibilityProperty, IPaddingProperty, IMarginProperty, ILayoutParams
	{
		/// <summary>
		/// The insets are only stored by SetSeparatorInset and passed on in ApplyToImplementor;
		/// both start at 0.
		/// </summary>
		private int styleLeftInset;
		private int styleRightInset;

		public bool HideScrollBars { get; set; }

		public bool AddSeparator { get; set; } = true;

		public bool BounceVertical { get; set; } = true;

		/// <summary>
		/// Defaults to light grey (220, 220, 220), and AddSeparator defaults to true.
		/// </summary>
		public Color SeparatorColor { get; set; } = Color.FromRGB(220, 220, 220);

		public override void ApplyToImplementor(IUIElementStyleImplementor implementor)
		{
			base.ApplyToImplementor(implementor);
			var listImplementor = (IListStyleImplementor)implementor;
			listImplementor.AddSeparator = AddSeparator;
			listImplementor.BounceVertical = BounceVertical;
			listImplementor.HideScrollBars = HideScrollBars;
			listImplementor.SeparatorColor = SeparatorColor;
			listImplementor.SetSeparatorInset(styleLeftInset, styleRightInset);
		}

		public void SetSeparatorInset(int leftInset, int rightInset)
		{
			styleLeftInset = leftInset;
			styleRightInset = rightInset;
		}
	}
}
