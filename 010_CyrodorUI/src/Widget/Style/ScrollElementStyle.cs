/*
 * Holds scroll settings and writes them to a scroll implementor after the common element style has
 * been applied. The scroll bar is not hidden and overscroll is on unless these are changed.
 */
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget.Style.Interface;
using Cyrodor.UI.Widget.Style.Interface.Implementor;

namespace Cyrodor.UI.Widget.Style
{
	public class ScrollElementStyle : UIElementStyle, IScrollStyle, IUIElementStyle, IGraphicProperty, IVisibilityProperty, IPaddingProperty, IMarginProperty, ILayoutParams
	{
		public bool HideScrollBar { get; set; }

		public bool OverscrollEnabled { get; set; } = true;

		public override void ApplyToImplementor(IUIElementStyleImplementor implementor)
		{
			base.ApplyToImplementor(implementor);
			// Throws if the implementor passed in is not an IScrollStyleImplementor.
			var scrollImplementor = (IScrollStyleImplementor)implementor;
			scrollImplementor.HideScrollBar = HideScrollBar;
			scrollImplementor.OverscrollEnabled = OverscrollEnabled;
		}
	}
}
