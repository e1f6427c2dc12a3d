using Cyrodor.UI.Property.Interface;

namespace Cyrodor.UI.Widget
{
    /// <summary>
    /// Describes a chain of elements for IConstraintSet.CreateChain; its view is a Placeholder.
    /// </summary>
    public class ChainElement : UIElement, IChainElement
    {
        public Gravity Alignement { get; set; }
        public ChainSpread ChainSpread { get; set; }
        public Gravity Gravity { get; set; }
        public Orientation Orientation { get; set; }
        public int Spacing { get; set; }
    }
}
