/*
 * Immutable button description made of text, style and callback; a default instance has null text
 * and callback.
 */
using System;

namespace Cyrodor.UI.Dialog
{
    public struct DialogButton
    {
        public Action Callback { get; }

        public DialogButtonStyle Style { get; }

        public string Text { get; }

        public DialogButton(string text, DialogButtonStyle style, Action callback)
        {
            Text = text;
            Style = style;
            Callback = callback;
        }
    }
}
