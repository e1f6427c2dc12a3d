using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Property.Interface.Implementor;

namespace Cyrodor.UI.Property
{
    /// <summary>
    /// Keeps the element's margins in dp; the layout implementor of the parent writes them into
    /// the view's layout params.
    /// </summary>
    public class MarginImp : IMarginPropertyImp
    {
        public INativeProperty Element { get; set; }

        public int Margin
        {
            set => SetMargin(value, value, value, value);
        }

        public int MarginBottom { get; set; }
        public int MarginLeft { get; set; }
        public int MarginRight { get; set; }
        public int MarginTop { get; set; }

        public void SetMargin(int left, int top, int right, int bottom)
        {
            MarginLeft = left;
            MarginTop = top;
            MarginRight = right;
            MarginBottom = bottom;
        }

        public void Dispose()
        {
            Element = null;
        }
    }
}
