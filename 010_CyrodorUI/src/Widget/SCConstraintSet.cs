/*
 * Builds constraint sets for a ConstraintContainer by forwarding every call, unchanged, to an
 * IConstraintSet resolved from ServiceLocator. Constraints are recorded through the Connect,
 * Constrain, Center, Chain and ratio calls, and ApplyTo then hands them to a container; Clone
 * fills the set from a container's existing constraints. Each instance resolves its implementor
 * once, when the object is created.
 */
using Cyrodor.UI.Factory;
using Cyrodor.UI.Injection;

namespace Cyrodor.UI.Widget
{
    public class SCConstraintSet :IConstraintSet
    {
        /// <summary>
        /// A sentinel size value; this class only forwards sizes and never reads it.
        /// </summary>
        public const int MATCH_CONSTRAINT = -1;

        /// <summary>
        /// Null stands for the parent container. CenterHorizontally uses it as its default target,
        /// but CenterVertically has no default.
        /// </summary>
        public const IUIElement PARENT = null;

        public const int WRAP = -2;


        /// <summary>
        /// Whether instances share one implementor depends on how IConstraintSet is registered with
        /// the locator.
        /// </summary>
        private readonly IConstraintSet constraintSetImp = ServiceLocator.GetService<IConstraintSet>();

        public void ApplyTo(ConstraintContainer constraintContainer)
        {
            // Constraints recorded before this call are applied to the given container.
            constraintSetImp.ApplyTo(constraintContainer);
        }

        public void CenterHorizontally(IUIElement element, IUIElement toElement = PARENT)
        {
            constraintSetImp.CenterHorizontally(element, toElement);
        }

        public void CenterVertically(IUIElement element, IUIElement toElement)
        {
            constraintSetImp.CenterVertically(element, toElement);
        }

        public void Clear(IUIElement element)
        {
            constraintSetImp.Clear(element);
        }

        public void Clear(IUIElement element, ConstraintSide side)
        {
            constraintSetImp.Clear(element, side);
        }

        public void Clone(ConstraintContainer constraintContainer)
        {
            constraintSetImp.Clone(constraintContainer);
        }

        /// <summary>
        /// The end element is typed as INativeProperty, so any native property can be the target,
        /// and the margin defaults to 0.
        /// </summary>
        public void Connect(IUIElement startElement, ConstraintSide startSide, Property.Interface.INativeProperty endElement,
            ConstraintSide endSide, int margin = 0)
        {
            constraintSetImp.Connect(startElement, startSide, endElement, endSide, margin);
        }

        public void ConstrainHeight(IUIElement element, int height)
        {
            constraintSetImp.ConstrainHeight(element, height);
        }

        public void ConstrainMaxHeight(IUIElement element, int height)
        {
            constraintSetImp.ConstrainMaxHeight(element, height);
        }

        public void ConstrainMaxWidth(IUIElement element, int width)
        {
            constraintSetImp.ConstrainMaxWidth(element, width);
        }

        public void ConstrainMinHeight(IUIElement element, int height)
        {
            constraintSetImp.ConstrainMinHeight(element, height);
        }

        public void ConstrainMinWidth(IUIElement element, int width)
        {
            constraintSetImp.ConstrainMinWidth(element, width);
        }

        public void ConstrainPercentHeight(IUIElement element, float percent)
        {
            constraintSetImp.ConstrainPercentHeight(element, percent);
        }

        public void ConstrainPercentWidth(IUIElement element, float percent)
        {
            constraintSetImp.ConstrainPercentWidth(element, percent);
        }

        public void ConstrainWidth(IUIElement element, int width)
        {
            constraintSetImp.ConstrainWidth(element, width);
        }

        public void CreateChain(IChainElement chainElement, IUIElement[] chainedElements, IUIElement fillElement = null)
        {
            // fillElement is optional and is passed on as null when omitted.
            constraintSetImp.CreateChain(chainElement, chainedElements, fillElement);
        }

        /// <summary>
        /// The two ints form the ratio: 16 and 9 give 16:9 on the constrained axis.
        /// </summary>
        public void SetDimensionRatio(IUIElement element, Axis constrainedAxis, int widthValue, int heightValue)
        {
            constraintSetImp.SetDimensionRatio(element, constrainedAxis, widthValue, heightValue);
        }
    }
}
