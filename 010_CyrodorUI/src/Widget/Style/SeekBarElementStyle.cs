/*
 * Holds seek bar sizes and track colours and copies all five to a seek bar implementor after the
 * common element style has been applied.
 */
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget.Style.Interface;
using Cyrodor.UI.Widget.Style.Interface.Implementor;

namespace Cyrodor.UI.Widget.Style
{
	public class SeekBarElementStyle : UIElementStyle, ISeekBarStyle, IUIElementStyle, IGraphicProperty, IVisibilityProperty, IPaddingProperty, IMarginProperty, ILayoutParams
	{
		/// <summary>
		/// The sizes and colours have no defaults here, so unset values go out as their type's
		/// default value.
		/// </summary>
		public int BarHeight { get; set; }

		public Color BufferingTrackColor { get; set; }

		public Color MaximumTrackColor { get; set; }

		public Color MinimumTrackColor { get; set; }

		public int ScrubberSize { get; set; }

		public override void ApplyToImplementor(IUIElementStyleImplementor implementor)
		{
			base.ApplyToImplementor(implementor);
			// Unlike the base style, this passes on every value, even an unset one.
			var seekBarImplementor = (ISeekBarStyleImplementor)implementor;
			seekBarImplementor.MinimumTrackColor = MinimumTrackColor;
			seekBarImplementor.MaximumTrackColor = MaximumTrackColor;
			seekBarImplementor.BufferingTrackColor = BufferingTrackColor;
			seekBarImplementor.BarHeight = BarHeight;
			seekBarImplementor.ScrubberSize = ScrubberSize;
		}
	}
}
