/*
 * Extends the container with distribution, gravity and orientation, and with size relations added
 * as SizeConstraint objects.
 */
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property.Interface
{
    public interface ILinearContainerProperty : IContainerProperty
    {
        Distribution Distribution { get; set; }
        Gravity Gravity { get; set; }
        Orientation Orientation { get; set; }

        void AddSizeRelation(SizeConstraint sizeConstraint);
    }
}
