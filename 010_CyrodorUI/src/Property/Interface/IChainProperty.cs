/*
 * Chain settings: alignment and gravity share the Gravity type, alongside spread, orientation and
 * integer spacing.
 */
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property.Interface
{
    public interface IChainProperty
    {
        Gravity Alignement { get; set; }
        ChainSpread ChainSpread { get; set; }
        Gravity Gravity { get; set; }
        Orientation Orientation { get; set; }
        int Spacing { get; set; }
    }
}
