/*
 * Sets a TextView's formatted text from an AttributedText converted by ToNative, as a write-only
 * property.
 */
using Android.Widget;
using Cyrodor.UI.Extension;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Widget;
using Cyrodor.UI.Widget.Style;

namespace Cyrodor.UI.Property
{
    public class AttributedTextImp : DisposablePropertyImp<TextView>, IAttributedTextPropertyImp
    {
        public AttributedText AttributedText
        {
            // A null value clears the text instead of throwing.
            set => NativeView.TextFormatted = value?.ToNative();
        }
    }
}
