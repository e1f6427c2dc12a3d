/*
 * Overloads that add either guideline or barrier children to a constraint container.
 */
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property.Interface
{
    public interface IConstraintContainerProperty
    {
        void AddChild(IGuidelineElement guideline);
        void AddChild(IBarrierElement barrier);
    }
}
