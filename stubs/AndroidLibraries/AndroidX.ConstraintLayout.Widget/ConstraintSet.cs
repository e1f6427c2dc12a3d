// Stand-in for AndroidX.ConstraintLayout.Widget.ConstraintSet: the constraints of a layout's children by view id, cloned from a ConstraintLayout, edited, and written back to the children's layout params by ApplyTo.
using System;
using System.Collections.Generic;

namespace AndroidX.ConstraintLayout.Widget
{
    public partial class ConstraintSet : Java.Lang.Object
    {
        public const int Unset = -1;
        public const int ParentId = 0;
        public const int MatchConstraint = 0;
        public const int WrapContent = -2;
        public const int Left = 1;
        public const int Right = 2;
        public const int Top = 3;
        public const int Bottom = 4;
        public const int Baseline = 5;
        public const int Start = 6;
        public const int End = 7;
        public const int ChainSpread = 0;
        public const int ChainSpreadInside = 1;
        public const int ChainPacked = 2;

        private readonly Dictionary<int, ConstraintLayout.LayoutParams> constraints = new Dictionary<int, ConstraintLayout.LayoutParams>();

        /// <summary>
        /// The library throws when a child has no id; this stub does not check, so children that
        /// share an id share one entry and the last one wins.
        /// </summary>
        public void Clone(ConstraintLayout constraintLayout)
        {
            constraints.Clear();
            for (var i = 0; i < constraintLayout.ChildCount; i++)
            {
                var child = constraintLayout.GetChildAt(i);
                if (child.LayoutParameters is ConstraintLayout.LayoutParams lp)
                    constraints[child.Id] = new ConstraintLayout.LayoutParams(lp);
            }
        }

        public void ApplyTo(ConstraintLayout constraintLayout)
        {
            for (var i = 0; i < constraintLayout.ChildCount; i++)
            {
                var child = constraintLayout.GetChildAt(i);
                if (constraints.TryGetValue(child.Id, out var lp))
                    child.LayoutParameters = new ConstraintLayout.LayoutParams(lp);
            }
        }

        /// <summary>
        /// The library returns its own Constraint type and null for an id it does not hold; this
        /// stub creates and stores a wrap-content entry instead.
        /// </summary>
        public ConstraintLayout.LayoutParams GetConstraint(int id) => Get(id);

        /// <summary>
        /// The library's four-argument Connect leaves the existing margin alone; this overload
        /// passes 0, so it resets that side's margin.
        /// </summary>
        public void Connect(int startID, int startSide, int endID, int endSide) => Connect(startID, startSide, endID, endSide, 0);

        public void Connect(int startID, int startSide, int endID, int endSide, int margin)
        {
            var lp = Get(startID);
            // An end side that does not fit the start side (Left to Top, say) clears both anchors
            // of that side here, where the library throws IllegalArgumentException.
            switch (startSide)
            {
                case Left:
                    lp.LeftToLeft = endSide == Left ? endID : Unset;
                    lp.LeftToRight = endSide == Right ? endID : Unset;
                    lp.LeftMargin = margin;
                    break;
                case Right:
                    lp.RightToRight = endSide == Right ? endID : Unset;
                    lp.RightToLeft = endSide == Left ? endID : Unset;
                    lp.RightMargin = margin;
                    break;
                case Top:
                    lp.TopToTop = endSide == Top ? endID : Unset;
                    lp.TopToBottom = endSide == Bottom ? endID : Unset;
                    lp.TopMargin = margin;
                    break;
                case Bottom:
                    lp.BottomToBottom = endSide == Bottom ? endID : Unset;
                    lp.BottomToTop = endSide == Top ? endID : Unset;
                    lp.BottomMargin = margin;
                    break;
                case Start:
                    lp.StartToStart = endSide == Start ? endID : Unset;
                    lp.StartToEnd = endSide == End ? endID : Unset;
                    lp.MarginStart = margin;
                    break;
                case End:
                    lp.EndToEnd = endSide == End ? endID : Unset;
                    lp.EndToStart = endSide == Start ? endID : Unset;
                    lp.MarginEnd = margin;
                    break;
                // Baseline lands here and throws, although the library can connect baselines.
                default:
                    throw new ArgumentException("Unknown side " + startSide);
            }
        }

        public void Clear(int viewId) => constraints.Remove(viewId);

        /// <summary>
        /// This keeps the side's margin and ignores any anchor outside the six sides, Baseline
        /// included; the library also resets the margin and throws for an unknown anchor.
        /// </summary>
        public void Clear(int viewId, int anchor)
        {
            if (!constraints.TryGetValue(viewId, out var lp))
                return;
            switch (anchor)
            {
                case Left:
                    lp.LeftToLeft = lp.LeftToRight = Unset;
                    break;
                case Right:
                    lp.RightToRight = lp.RightToLeft = Unset;
                    break;
                case Top:
                    lp.TopToTop = lp.TopToBottom = Unset;
                    break;
                case Bottom:
                    lp.BottomToBottom = lp.BottomToTop = Unset;
                    break;
                case Start:
                    lp.StartToStart = lp.StartToEnd = Unset;
                    break;
                case End:
                    lp.EndToEnd = lp.EndToStart = Unset;
                    break;
            }
        }

        /// <summary>
        /// This always connects Left and Right, so Start or End sides leave both horizontal anchors
        /// unset; the library switches to Start and End when given those sides.
        /// </summary>
        public void CenterHorizontally(int centerID, int leftID, int leftSide, int leftMargin, int rightID, int rightSide, int rightMargin, float bias)
        {
            Connect(centerID, Left, leftID, leftSide, leftMargin);
            Connect(centerID, Right, rightID, rightSide, rightMargin);
            Get(centerID).HorizontalBias = bias;
        }

        /// <summary>
        /// Bias and margins are stored as given, without range checks.
        /// </summary>
        public void CenterVertically(int centerID, int topID, int topSide, int topMargin, int bottomID, int bottomSide, int bottomMargin, float bias)
        {
            Connect(centerID, Top, topID, topSide, topMargin);
            Connect(centerID, Bottom, bottomID, bottomSide, bottomMargin);
            Get(centerID).VerticalBias = bias;
        }

        public void ConstrainWidth(int viewId, int width) => Get(viewId).Width = width;
        public void ConstrainHeight(int viewId, int height) => Get(viewId).Height = height;
        public void ConstrainMaxWidth(int viewId, int width) => Get(viewId).MatchConstraintMaxWidth = width;
        public void ConstrainMaxHeight(int viewId, int height) => Get(viewId).MatchConstraintMaxHeight = height;
        public void ConstrainMinWidth(int viewId, int width) => Get(viewId).MatchConstraintMinWidth = width;
        public void ConstrainMinHeight(int viewId, int height) => Get(viewId).MatchConstraintMinHeight = height;
        public void ConstrainPercentWidth(int viewId, float percent) => Get(viewId).MatchConstraintPercentWidth = percent;
        public void ConstrainPercentHeight(int viewId, float percent) => Get(viewId).MatchConstraintPercentHeight = percent;
        public void SetDimensionRatio(int viewId, string ratio) => Get(viewId).DimensionRatio = ratio;
        public void SetHorizontalBias(int viewId, float bias) => Get(viewId).HorizontalBias = bias;
        public void SetVerticalBias(int viewId, float bias) => Get(viewId).VerticalBias = bias;

        public void CreateHorizontalChain(int leftId, int leftSide, int rightId, int rightSide, int[] chainIds, float[] weights, int style)
        {
            CreateChain(Left, Right, leftId, leftSide, rightId, rightSide, chainIds, weights);
            Get(chainIds[0]).HorizontalChainStyle = style;
            for (var i = 0; weights != null && i < chainIds.Length; i++)
                Get(chainIds[i]).HorizontalWeight = weights[i];
        }

        public void CreateVerticalChain(int topId, int topSide, int bottomId, int bottomSide, int[] chainIds, float[] weights, int style)
        {
            CreateChain(Top, Bottom, topId, topSide, bottomId, bottomSide, chainIds, weights);
            Get(chainIds[0]).VerticalChainStyle = style;
            for (var i = 0; weights != null && i < chainIds.Length; i++)
                Get(chainIds[i]).VerticalWeight = weights[i];
        }

        private void CreateChain(int head, int tail, int headId, int headSide, int tailId, int tailSide, int[] chainIds, float[] weights)
        {
            if (chainIds.Length < 2)
                throw new ArgumentException("must have 2 or more widgets in a chain");
            if (weights != null && weights.Length != chainIds.Length)
                throw new ArgumentException("must have 2 or more widgets in a chain");
            Connect(chainIds[0], head, headId, headSide);
            for (var i = 1; i < chainIds.Length; i++)
            {
                Connect(chainIds[i], head, chainIds[i - 1], tail);
                Connect(chainIds[i - 1], tail, chainIds[i], head);
            }
            Connect(chainIds[chainIds.Length - 1], tail, tailId, tailSide);
        }

        private ConstraintLayout.LayoutParams Get(int id)
        {
            if (!constraints.TryGetValue(id, out var lp))
                constraints[id] = lp = new ConstraintLayout.LayoutParams(ConstraintLayout.LayoutParams.WrapContent, ConstraintLayout.LayoutParams.WrapContent);
            return lp;
        }
    }
}
