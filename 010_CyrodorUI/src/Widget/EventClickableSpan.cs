/*
 * A ClickableSpan that runs the given action on click, ignoring which widget was clicked.
 */
using System;
using Android.Text.Style;

namespace Cyrodor.UI.Widget
{
    public class EventClickableSpan : ClickableSpan
    {
        private readonly Action clickAction;

        public EventClickableSpan(Action onClickAction)
        {
            clickAction = onClickAction;
        }

        public override void OnClick(Android.Views.View widget)
        {
            clickAction();
        }
    }
}
