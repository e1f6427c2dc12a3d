using System;
using Android.Widget;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Utils;

namespace Cyrodor.UI.Property
{
    /// <summary>
    /// The text of a TextView; TextWidth is the width of the text in the view's paint, in dp.
    /// </summary>
    public class TextImp : DisposablePropertyImp<TextView>, ITextPropertyImp
    {
        public string Text
        {
            get => NativeView.Text;
            set => NativeView.Text = value;
        }

        public int TextWidth => (int)Math.Round(NativeView.Paint.MeasureText(NativeView.Text ?? string.Empty).ConvertPixelsToDp());
    }
}
