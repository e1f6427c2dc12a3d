/*
 * Makes a native Android Button follow a button style. Text colours per control state are gathered
 * in one shared colour-state list, and that list is handed to the native button again after each
 * change. Background colours per state go to the button's background drawable. The button is
 * reached through the Element inherited from the base styling class, so Element must be set before
 * any colour is set.
 */
using System;
using System.Linq;
using Android.Util;
using Android.Widget;
using Cyrodor.UI.Extension;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget.Style.Interface;
using Cyrodor.UI.Widget.Style.Interface.Implementor;
using Color = Cyrodor.UI.Graphic.Color;

namespace Cyrodor.UI.Widget.Style
{
	public class ButtonStyleImp : TextStyleImp, IButtonStyleImplementor, IUIElementStyleImplementor, IUIElementStyle, IGraphicProperty, IVisibilityProperty, IPaddingProperty, IMarginProperty, ILayoutParams, IDisposable, IButtonStyle, ITextStyle, ITextFormat, ITextCharacterProperty
	{
		private Color normalStateTextColor;
		private ColorStateListWrapper textColorStateListWrapper = new ColorStateListWrapper();

		public override Color TextColor
		{
			get { return normalStateTextColor; }
			set
			{
				normalStateTextColor = value;
				// The normal colour is stored under the wildcard state set, which on Android
				// matches every state.
				SetTextColorForState(normalStateTextColor, ControlElementState.Normal);
			}
		}

		private Button NativeButton
		{
			get { return (Button)((INativeProperty)Element).NativeElement; }
		}

		public override void Dispose()
		{
			base.Dispose();
			textColorStateListWrapper.Dispose();
			textColorStateListWrapper = null;
		}

		/// <summary>
		/// Requires the native button's background to be an ElementDrawable; a background of any
		/// other type makes the cast throw.
		/// </summary>
		public void SetBackgroundColorForState(Color backgroundColor, ControlElementState state)
		{
			((ElementDrawable)NativeButton.Background).SetBackgroundColorForState(backgroundColor, state);
		}

		public void SetTextColorForState(Color textColor, ControlElementState state)
		{
			int[] stateSet = null;
			switch (state)
			{
				case ControlElementState.Normal:
					stateSet = StateSet.WildCard.ToArray();
					break;
				case ControlElementState.Pressed:
					stateSet = new int[] { Android.Resource.Attribute.StatePressed };
					break;
			}
			textColorStateListWrapper.SetColorForState((int)textColor.ToNative(), stateSet);
			// The whole list is handed over again each time, so the button picks up every colour
			// stored so far and not only the one just set.
			NativeButton.SetTextColor(textColorStateListWrapper.ColorStateList);
		}
	}
}
