/*
 * Collects layout constraints for the children of a ConstraintLayout in one AndroidX ConstraintSet
 * and applies them in a single step. The usual order is to Clone a container so edits start from
 * its current constraints, edit through the public methods, and finish with ApplyTo, which
 * disposes the native set and leaves the field null, so each instance serves one pass. Every edit
 * is keyed by element IDs, and a target that is the element's own parent becomes ID 0, which
 * ConstraintSet treats as the parent. Sizes and margins arrive in dp and are converted to rounded
 * pixels.
 */
using System;
using AndroidX.ConstraintLayout.Widget;
using Cyrodor.UI.Extension;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Utils;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property
{
    public class ConstraintSetImp : Cyrodor.UI.Widget.IConstraintSet
    {
        #region Public Methods

        /// <summary>
        /// Must be the last call: once the constraints are copied onto the layout, the set is
        /// disposed and nulled, so any later method on this instance finds no set.
        /// </summary>
        public void ApplyTo(ConstraintContainer constraintContainer)
        {
            _constraintSet.ApplyTo((AndroidX.ConstraintLayout.Widget.ConstraintLayout)constraintContainer.NativeElement);
            _constraintSet.Dispose();
            _constraintSet = null;
        }

        /// <summary>
        /// Centers element horizontally with bias 0.5 and zero margins. When toElement is null or
        /// is the element's parent, the target stays 0 and existing left and right anchors are
        /// kept. When toElement is a sibling, left and right are cleared first, so the new pair
        /// replaces the old anchors instead of mixing with them.
        /// </summary>
        public void CenterHorizontally(IUIElement element, IUIElement toElement)
        {
            // The parent is read only to decide whether toElement is the parent; a null parent
            // makes the comparison below true, so toElement is then treated as a sibling.
            var parent = (global::Android.Views.View)((global::Android.Views.View)((INativeProperty)element).NativeElement).Parent;

            int toElementID = 0;
            if (toElement != null && parent?.Id != toElement.GetID())
            {
                toElementID = toElement.GetID();
                _constraintSet.Clear(element.GetID(), ConstraintSet.Left);
                _constraintSet.Clear(element.GetID(), ConstraintSet.Right);
            }
            _constraintSet.CenterHorizontally(element.GetID(), toElementID, ConstraintSet.Left, 0, toElementID, ConstraintSet.Right, 0, 0.5f);
        }

        /// <summary>
        /// Vertical counterpart of CenterHorizontally: the same parent test, clearing top and
        /// bottom instead of left and right.
        /// </summary>
        public void CenterVertically(IUIElement element, IUIElement toElement)
        {
            var parent = (global::Android.Views.View)((global::Android.Views.View)((INativeProperty)element).NativeElement).Parent;

            int toElementID = 0;
            if (toElement != null && parent?.Id != toElement.GetID())
            {
                toElementID = toElement.GetID();
                _constraintSet.Clear(element.GetID(), ConstraintSet.Top);
                _constraintSet.Clear(element.GetID(), ConstraintSet.Bottom);
            }
            _constraintSet.CenterVertically(element.GetID(), toElementID, ConstraintSet.Top, 0, toElementID, ConstraintSet.Bottom, 0, 0.5f);
        }

        /// <summary>
        /// Removes all six anchors and resets min and max width and height to Unset; the width and
        /// height themselves are not touched.
        /// </summary>
        public void Clear(IUIElement element)
        {
            _constraintSet.Clear(element.GetID(), ConstraintSet.Left);
            _constraintSet.Clear(element.GetID(), ConstraintSet.Right);
            _constraintSet.Clear(element.GetID(), ConstraintSet.Top);
            _constraintSet.Clear(element.GetID(), ConstraintSet.Bottom);
            _constraintSet.Clear(element.GetID(), ConstraintSet.Start);
            _constraintSet.Clear(element.GetID(), ConstraintSet.End);
            _constraintSet.ConstrainMaxHeight(element.GetID(), ConstraintSet.Unset);
            _constraintSet.ConstrainMinHeight(element.GetID(), ConstraintSet.Unset);
            _constraintSet.ConstrainMaxWidth(element.GetID(), ConstraintSet.Unset);
            _constraintSet.ConstrainMinWidth(element.GetID(), ConstraintSet.Unset);
        }

        public void Clear(IUIElement element, ConstraintSide side)
        {
            _constraintSet.Clear(element.GetID(), side.ToNative());
        }

        /// <summary>
        /// Loads the container's current constraints into the set so later edits build on the
        /// existing layout; it must come before ApplyTo, which ends the set's life.
        /// </summary>
        public void Clone(ConstraintContainer constraintContainer)
        {
            _constraintSet.Clone((AndroidX.ConstraintLayout.Widget.ConstraintLayout)constraintContainer.NativeElement);
        }

        /// <summary>
        /// Connects startSide of startElement to endSide of endElement, or to the parent (ID 0)
        /// when endElement is null or is startElement's parent.
        /// </summary>
        public void Connect(IUIElement startElement, ConstraintSide startSide, INativeProperty endElement, ConstraintSide endSide, int margin = 0)
        {
            var parent = (global::Android.Views.View)((global::Android.Views.View)((INativeProperty)startElement).NativeElement).Parent;

            var endElementID = 0;
            if (endElement != null && parent?.Id != endElement.GetID())
            {
                endElementID = (int)endElement.GetID();
            }

            // Runs before the connect so that a layout gravity on the same axis is dropped along
            // with that axis's anchors. Because it resets the gravity to None, a second Connect on
            // the same axis keeps the first connection.
            ClearLayoutGravity(startElement, startSide);
            // The margin is converted from dp and rounded with Math.Round's default to-even rule,
            // so a converted 10.5 becomes 10 and 11.5 becomes 12.
            _constraintSet.Connect(startElement.GetID(), startSide.ToNative(), endElementID, endSide.ToNative(), (int)Math.Round(AndroidUtils.ConvertDpToPixels(margin)));
        }

        /// <summary>
        /// Height codes: -2 wraps the content, -1 becomes MatchConstraint (sized by the element's
        /// constraints), and any other value is dp converted to rounded pixels.
        /// </summary>
        public void ConstrainHeight(IUIElement element, int height)
        {
            switch (height)
            {
                case -2:
                    _constraintSet.ConstrainHeight(element.GetID(), ConstraintSet.WrapContent);
                    break;
                case -1:
                    _constraintSet.ConstrainHeight(element.GetID(), ConstraintSet.MatchConstraint);
                    break;
                default:
                    _constraintSet.ConstrainHeight(element.GetID(), (int)Math.Round(AndroidUtils.ConvertDpToPixels(height)));
                    break;
            }
        }

        /// <summary>
        /// Any negative height removes the maximum (Unset); zero and above are dp converted to
        /// rounded pixels. The max-width and both min methods below follow the same rule.
        /// </summary>
        public void ConstrainMaxHeight(IUIElement element, int height)
        {
            if (height >= 0)
            {
                _constraintSet.ConstrainMaxHeight(element.GetID(), (int)Math.Round(AndroidUtils.ConvertDpToPixels(height)));
            }
            else
            {
                _constraintSet.ConstrainMaxHeight(element.GetID(), ConstraintSet.Unset);
            }
        }

        public void ConstrainMaxWidth(IUIElement element, int width)
        {
            if (width >= 0)
            {
                _constraintSet.ConstrainMaxWidth(element.GetID(), (int)Math.Round(AndroidUtils.ConvertDpToPixels(width)));
            }
            else
            {
                _constraintSet.ConstrainMaxWidth(element.GetID(), ConstraintSet.Unset);
            }
        }

        public void ConstrainMinHeight(IUIElement element, int height)
        {
            if (height >= 0)
            {
                _constraintSet.ConstrainMinHeight(element.GetID(), (int)Math.Round(AndroidUtils.ConvertDpToPixels(height)));
            }
            else
            {
                _constraintSet.ConstrainMinHeight(element.GetID(), ConstraintSet.Unset);
            }

        }

        public void ConstrainMinWidth(IUIElement element, int width)
        {
            if (width >= 0)
            {
                _constraintSet.ConstrainMinWidth(element.GetID(), (int)Math.Round(AndroidUtils.ConvertDpToPixels(width)));
            }
            else
            {
                _constraintSet.ConstrainMinWidth(element.GetID(), ConstraintSet.Unset);
            }
        }

        /// <summary>
        /// A percent size only takes effect on a MatchConstraint dimension, so the height is
        /// switched to MatchConstraint before the percent is set.
        /// </summary>
        public void ConstrainPercentHeight(IUIElement element, float percent)
        {
            int elementId = element.GetID();
            _constraintSet.ConstrainHeight(elementId, ConstraintSet.MatchConstraint);
            _constraintSet.ConstrainPercentHeight(elementId, percent);
        }

        public void ConstrainPercentWidth(IUIElement element, float percent)
        {
            int elementId = element.GetID();
            _constraintSet.ConstrainWidth(elementId, ConstraintSet.MatchConstraint);
            _constraintSet.ConstrainPercentWidth(elementId, percent);
        }

        /// <summary>
        /// Same codes as ConstrainHeight: -2 wraps the content, -1 gives MatchConstraint, and other
        /// values are dp converted to rounded pixels.
        /// </summary>
        public void ConstrainWidth(IUIElement element, int width)
        {
            switch (width)
            {
                case -2:
                    _constraintSet.ConstrainWidth(element.GetID(), ConstraintSet.WrapContent);
                    break;
                case -1:
                    _constraintSet.ConstrainWidth(element.GetID(), ConstraintSet.MatchConstraint);
                    break;
                default:
                    _constraintSet.ConstrainWidth(element.GetID(), (int)Math.Round(AndroidUtils.ConvertDpToPixels(width)));
                    break;
            }
        }

        /// <summary>
        /// Chains chainedElements in array order between chainElement's own opposite edges; each
        /// element first gets cross-axis alignment and spacing margins. Weights exist only for Fill
        /// and FillEqually. FillEqually gives every element MatchConstraint and weight 1, so they
        /// share the space equally. Fill does this only for fillElement (matched by ==), and the
        /// others keep weight 0, so fillElement takes the remaining space. Other spreads pass null
        /// weights.
        /// </summary>
        public void CreateChain(IChainElement chainElement, IUIElement[] chainedElements, IUIElement fillElement)
        {
            var chainElementIds = new int[chainedElements.Length];
            float[] chainWeightArray = null;

            if (chainElement.ChainSpread == ChainSpread.Fill || chainElement.ChainSpread == ChainSpread.FillEqually)
            {
                chainWeightArray = new float[chainedElements.Length];
            }

            // Center is skipped. Start and other gravities set the head element's bias, which
            // places the whole packed group.
            if (chainElement.ChainSpread == ChainSpread.Packed && chainElement.Gravity != Gravity.Center)
            {
                AdjustForGravity(chainElement.Gravity, chainElement.Orientation, chainedElements[0]);
            }
            int i = 0;
            foreach (var element in chainedElements)
            {
                int elementId = element.GetID();
                AdjustForAlignment(chainElement, element);
                // isFirst and isLast come from the position, so the chain's outer edges get no
                // spacing margins.
                AdjustForSpacing(chainElement, element, i == 0, i == chainedElements.Length - 1);
                chainElementIds[i] = elementId;
                if (chainElement.ChainSpread == ChainSpread.Fill && fillElement == element)
                {
                    if (chainElement.Orientation == Orientation.Horizontal)
                    {
                        _constraintSet.ConstrainWidth(elementId, ConstraintSet.MatchConstraint);
                    }
                    else
                    {
                        _constraintSet.ConstrainHeight(elementId, ConstraintSet.MatchConstraint);
                    }
                    chainWeightArray[i] = 1f;
                }
                else if (chainElement.ChainSpread == ChainSpread.FillEqually)
                {
                    if (chainElement.Orientation == Orientation.Horizontal)
                    {
                        _constraintSet.ConstrainWidth(elementId, ConstraintSet.MatchConstraint);
                    }
                    else
                    {
                        _constraintSet.ConstrainHeight(elementId, ConstraintSet.MatchConstraint);
                    }
                    chainWeightArray[i] = 1f;
                }
                i++;
            }

            if (chainElement.Orientation == Orientation.Horizontal)
            {
                _constraintSet.CreateHorizontalChain(chainElement.GetID(), ConstraintSet.Left, chainElement.GetID(), ConstraintSet.Right, chainElementIds, chainWeightArray, chainElement.ChainSpread.ToNative());
            }
            else
            {
                _constraintSet.CreateVerticalChain(chainElement.GetID(), ConstraintSet.Top, chainElement.GetID(), ConstraintSet.Bottom, chainElementIds, chainWeightArray, chainElement.ChainSpread.ToNative());
            }
        }

        /// <summary>
        /// The ratio string names the axis computed from the other: XAxis with 16 and 9 gives
        /// "W,16:9", so the width follows the height. That dimension is set to MatchConstraint
        /// first, because the native ratio only applies to a MatchConstraint dimension.
        /// </summary>
        public void SetDimensionRatio(IUIElement element, Axis constrainedAxis, int widthValue, int heightValue)
        {
            if (constrainedAxis == Axis.XAxis)
            {
                _constraintSet.ConstrainWidth(element.GetID(), ConstraintSet.MatchConstraint);
            }
            else
            {
                _constraintSet.ConstrainHeight(element.GetID(), ConstraintSet.MatchConstraint);
            }
            string ratio = (constrainedAxis == Axis.XAxis ? "W" : "H")
                             + "," + widthValue.ToString() + ":" + heightValue.ToString();
            _constraintSet.SetDimensionRatio(element.GetID(), ratio);
        }
        #endregion

        #region private methods

        /// <summary>
        /// The native set that every public method edits; it is created with the object and nulled
        /// by ApplyTo.
        /// </summary>
        private ConstraintSet _constraintSet = new ConstraintSet();
        /// <summary>
        /// Places a chain member across the chain's axis within chainElement: Center gives bias
        /// 0.5, Start 0, and every other alignment 1. Cross-axis anchors are cleared first so this
        /// pair is the only one, and the vertical branch also clears Start and End so they cannot
        /// compete with left and right.
        /// </summary>
        private void AdjustForAlignment(IChainElement chain, IUIElement element)
        {
            bool horzChain = chain.Orientation == Orientation.Horizontal;

            var alignment = chain.Alignement == Gravity.Center ? 0.5f :
                            chain.Alignement == Gravity.Start ? 0.0f : 1.0f;
            if (horzChain)
            {
                _constraintSet.Clear(element.GetID(), ConstraintSet.Top);
                _constraintSet.Clear(element.GetID(), ConstraintSet.Bottom);
                _constraintSet.CenterVertically(
                    element.GetID(),
                    chain.GetID(),
                    ConstraintSet.Top, 0,
                    chain.GetID(),
                    ConstraintSet.Bottom, 0,
                    alignment);
            }
            else
            {
                _constraintSet.Clear(element.GetID(), ConstraintSet.Left);
                _constraintSet.Clear(element.GetID(), ConstraintSet.Right);
                _constraintSet.Clear(element.GetID(), ConstraintSet.Start);
                _constraintSet.Clear(element.GetID(), ConstraintSet.End);
                _constraintSet.CenterHorizontally(
                    element.GetID(),
                    chain.GetID(),
                    ConstraintSet.Left, 0,
                    chain.GetID(),
                    ConstraintSet.Right, 0,
                    alignment);
            }
        }

        /// <summary>
        /// Sets the head element's bias on the chain axis: Start gives 0 and any other gravity 1.
        /// It is called only for packed chains whose gravity is not Center.
        /// </summary>
        private void AdjustForGravity(Gravity gravity, Orientation orientation, IUIElement chainLeadElement)
        {
            var bias = gravity == Gravity.Start ? 0.0f : 1.0f;
            if (orientation == Orientation.Horizontal)
            {
                _constraintSet.SetHorizontalBias(chainLeadElement.GetID(), bias);
            }
            else
            {
                _constraintSet.SetVerticalBias(chainLeadElement.GetID(), bias);
            }
        }
        /// <summary>
        /// Splits chain.Spacing between neighbours. Every element but the first gets the ceiling of
        /// half on its leading side, and every element but the last gets the floor of half on its
        /// trailing side, so each gap sums to the full spacing. For example, spacing 5 gives half
        /// 2.5, so the gap is 3 + 2 = 5. Margins go through IMarginProperty, not through the
        /// constraint set.
        /// </summary>
        private void AdjustForSpacing(IChainElement chain, IUIElement element, bool isFirst, bool isLast)
        {
            bool horzChain = chain.Orientation == Orientation.Horizontal;
            float spacing = chain.Spacing / 2f;
            if (horzChain)
            {
                if (!isFirst) ((IMarginProperty)element).MarginLeft = (int)Math.Ceiling(spacing);
                if (!isLast) ((IMarginProperty)element).MarginRight = (int)Math.Floor(spacing);
            }
            else
            {
                if (!isFirst) ((IMarginProperty)element).MarginTop = (int)Math.Ceiling(spacing);
                if (!isLast) ((IMarginProperty)element).MarginBottom = (int)Math.Floor(spacing);
            }
        }

        /// <summary>
        /// Acts only when a layout gravity is set on the axis of side: it resets that gravity to
        /// None and clears every anchor on that axis, so the new connection does not combine with
        /// earlier anchors. Other sides do nothing.
        /// </summary>
        private void ClearLayoutGravity(IUIElement element, ConstraintSide side)
        {
            switch (side)
            {
                case ConstraintSide.Left:
                case ConstraintSide.Right:
                case ConstraintSide.Start:
                case ConstraintSide.End:
                    if (((ILayoutParams)element).HorizontalLayoutGravity != LayoutGravity.None)
                    {
                        ((ILayoutParams)element).HorizontalLayoutGravity = LayoutGravity.None;
                        _constraintSet.Clear(element.GetID(), ConstraintSet.Left);
                        _constraintSet.Clear(element.GetID(), ConstraintSet.Right);
                        _constraintSet.Clear(element.GetID(), ConstraintSet.Start);
                        _constraintSet.Clear(element.GetID(), ConstraintSet.End);
                    }
                    break;
                case ConstraintSide.Top:
                case ConstraintSide.Bottom:
                    if (((ILayoutParams)element).VerticalLayoutGravity != LayoutGravity.None)
                    {
                        ((ILayoutParams)element).VerticalLayoutGravity = LayoutGravity.None;
                        _constraintSet.Clear(element.GetID(), ConstraintSet.Bottom);
                        _constraintSet.Clear(element.GetID(), ConstraintSet.Top);
                    }
                    break;
                default:
                    break;
            }
        }

        #endregion
    }
}
