/*
 * A constraint container for a list row. Its height goes to the native object factory under the
 * "heightId" key. CellEnabled stores the flag and passes it to the native view, which must
 * implement ICellNativeView.
 */
using System.Collections.Generic;
using Cyrodor.UI.Widget.Style;
using Cyrodor.UI.Widget.Style.Interface.Implementor;

namespace Cyrodor.UI.Widget
{
    /// <summary>
    /// The element of a list row (AndroidCellView) of a fixed height in dp.
    /// </summary>
    public class UICellElement : ConstraintContainer, ICellElement
    {
        private bool cellEnabled;

        public UICellElement(int height) : this(height, UIElement.Style)
        {
        }

        public UICellElement(int height, IUIElementStyleProxy style)
            : base(typeof(IUIElementStyleImplementor), style, new Dictionary<string, object> { { "heightId", height } })
        {
        }

        public bool CellEnabled
        {
            get => cellEnabled;
            set
            {
                cellEnabled = value;
                ((ICellNativeView)NativeElement).SetEnabled(value);
            }
        }
    }
}
