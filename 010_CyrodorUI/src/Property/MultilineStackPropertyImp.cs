/*
 * Passes the spacing between items, the line count and the spacing between lines straight through
 * to a CyrodorMultilineStackView, with no unit conversion, so the values are in whatever units
 * that view uses.
 */
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property
{
    public class MultilineStackPropertyImp : DisposablePropertyImp<CyrodorMultilineStackView>, IMultilineStackPropertyImp
    {
        public int InteritemSpacing
        {
            get => NativeView.InteritemSpacing;
            set => NativeView.InteritemSpacing = value;
        }

        public int Lines
        {
            get => NativeView.Lines;
            set => NativeView.Lines = value;
        }

        public int LineSpacing
        {
            get => NativeView.LineSpacing;
            set => NativeView.LineSpacing = value;
        }
    }
}
