/*
 * Configures a ConstraintLayout Barrier. It turns the portable BarrierType into the matching
 * Barrier side constant, and it points the barrier at the views of the given elements by their
 * ids. Both properties are write-only and act on the view at once.
 */
using System.Linq;
using Android.Views;
using AndroidX.ConstraintLayout.Widget;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property
{
    public class BarrierPropertyImp : DisposablePropertyImp<Barrier>, IBarrierPropertyImp
    {
        public BarrierType Type
        {
            set
            {
                // A value outside the six listed cases leaves the current type unchanged.
                switch (value)
                {
                    case BarrierType.Left:
                        NativeView.Type = Barrier.Left;
                        break;
                    case BarrierType.Top:
                        NativeView.Type = Barrier.Top;
                        break;
                    case BarrierType.Right:
                        NativeView.Type = Barrier.Right;
                        break;
                    case BarrierType.Bottom:
                        NativeView.Type = Barrier.Bottom;
                        break;
                    case BarrierType.End:
                        NativeView.Type = Barrier.End;
                        break;
                    case BarrierType.Start:
                        NativeView.Type = Barrier.Start;
                        break;
                }
            }
        }

        public IUIElement[] ReferenceElements
        {
            // Setting replaces the whole reference list. A null array throws in Select, and an
            // element whose NativeElement is not a View throws InvalidCastException.
            set => NativeView.SetReferencedIds(value.Select(element => ((View)element.NativeElement).Id).ToArray());
        }
    }
}
