/*
 * Write-only barrier type and the array of elements the barrier references.
 */
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property.Interface
{
    public interface IBarrierProperty
    {
        BarrierType Type { set; }
        IUIElement[] ReferenceElements { set; }
    }
}
