/*
 * Describes an image-and-text button style that keeps one background colour per control state, all
 * transparent at first. After the base style is applied, it pushes every one of these colours to a
 * button implementor.
 */
using System;
using System.Collections.Generic;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Widget.Style.Interface.Implementor;

namespace Cyrodor.UI.Widget.Style
{
	public class ImageTextButtonStyle : ButtonElementStyle
	{
		private readonly Dictionary<ControlElementState, Color> backgroundColorDictionary = new Dictionary<ControlElementState, Color>();
		private readonly Dictionary<ControlElementState, Color> textColorDictionary = new Dictionary<ControlElementState, Color>();

		public ImageTextButtonStyle()
		{
			SetupDefaultColor();
		}

		public override void ApplyToImplementor(IUIElementStyleImplementor implementor)
		{
			base.ApplyToImplementor(implementor);
			var buttonImplementor = (IButtonStyleImplementor)implementor;
			// SetupDefaultColor gives every enum value an entry, so the dictionary lookup cannot
			// miss. The implementor must be an IButtonStyleImplementor or the cast throws.
			foreach (ControlElementState state in Enum.GetValues(typeof(ControlElementState)))
			{
				buttonImplementor.SetBackgroundColorForState(backgroundColorDictionary[state], state);
			}
		}

		private void SetupDefaultColor()
		{
			foreach (ControlElementState state in Enum.GetValues(typeof(ControlElementState)))
			{
				backgroundColorDictionary.Add(state, Color.TRANSPARENT);
				textColorDictionary.Add(state, Color.TRANSPARENT);
			}
		}
	}
}
