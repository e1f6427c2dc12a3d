using System;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property.Interface
{
    /// <summary>
    /// Disposable; Compute methods apply one layout parameter to the element.
    /// </summary>
    public interface ILayoutProperty : IDisposable
    {
        /// <summary>
        /// If property is true and Layout is used inside an <see cref="IConstraintContainerElement"/>, the constraint layout will not be applied
        /// </summary>
        bool UseAbsolutePositioning { get; set; }
        /// <summary>
        /// height is read in Fix mode and heightPercent in Percent mode.
        /// </summary>
        void ComputeHeight(int height, float heightPercent, SizeMode heightMode);
        void ComputeHorizontalGravity(LayoutGravity horizontalLayoutGravity);
        void ComputeVerticalGravity(LayoutGravity verticalLayoutGravity);
        /// <summary>
        /// width is read in Fix mode and widthPercent in Percent mode.
        /// </summary>
        void ComputeWidth(int width, float widthPercent, SizeMode widthMode);
        /// <summary>
        /// Removes the element from its parent container.
        /// </summary>
        void RemoveFromParent();
    }
}
