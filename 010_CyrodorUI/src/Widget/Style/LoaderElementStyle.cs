/*
 * Carries one loader colour, white by default, and writes it to a loader implementor after the
 * common element style has been applied. The implementor must be an ILoaderStyleImplementor or the
 * cast throws.
 */
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget.Style.Interface;
using Cyrodor.UI.Widget.Style.Interface.Implementor;

namespace Cyrodor.UI.Widget.Style
{
	public class LoaderElementStyle : UIElementStyle, ILoaderStyle, IUIElementStyle, IGraphicProperty, IVisibilityProperty, IPaddingProperty, IMarginProperty, ILayoutParams
	{
		public Color Color { get; set; } = Color.WHITE;

		public override void ApplyToImplementor(IUIElementStyleImplementor implementor)
		{
			base.ApplyToImplementor(implementor);
			((ILoaderStyleImplementor)implementor).Color = Color;
		}
	}
}
