/*
 * Builds a set of layout constraints between elements: connecting sides, fixed, minimum, maximum
 * and percentage sizes, centering, chains and ratios. A ConstraintContainer is the argument of
 * both Clone and ApplyTo.
 */
using Cyrodor.UI.Property.Interface;

namespace Cyrodor.UI.Widget
{
    public interface IConstraintSet
    {
        void ApplyTo(ConstraintContainer constraintContainer);
        void CenterHorizontally(IUIElement element, IUIElement toElement);
        void CenterVertically(IUIElement element, IUIElement toElement);
        void Clear(IUIElement element);
        void Clear(IUIElement element, ConstraintSide side);
        void Clone(ConstraintContainer constraintContainer);
        /// <summary>
        /// The end target is typed INativeProperty, which IUIElement extends, so any element can
        /// serve as the anchor; margin defaults to 0.
        /// </summary>
        void Connect(IUIElement startElement, ConstraintSide startSide, INativeProperty endElement, ConstraintSide endSide, int margin = 0);
        void ConstrainHeight(IUIElement element, int height);
        void ConstrainMaxHeight(IUIElement element, int height);
        void ConstrainMaxWidth(IUIElement element, int width);
        void ConstrainMinHeight(IUIElement element, int height);
        void ConstrainMinWidth(IUIElement element, int width);
        void ConstrainPercentHeight(IUIElement element, float percent);
        void ConstrainPercentWidth(IUIElement element, float percent);
        void ConstrainWidth(IUIElement element, int width);
        void CreateChain(IChainElement chainElement, IUIElement[] chainedElements, IUIElement fillElement = null);
        /// <summary>
        /// The ratio is passed as two integers, for example 16 and 9 for 16:9, together with the
        /// axis it is applied on.
        /// </summary>
        void SetDimensionRatio(IUIElement element, Axis constrainedAxis, int widthValue, int heightValue);
    }
}
