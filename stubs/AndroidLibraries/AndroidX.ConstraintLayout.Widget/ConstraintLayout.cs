// Stand-in for AndroidX.ConstraintLayout.Widget.ConstraintLayout: a view group whose children carry ConstraintLayout.LayoutParams (anchors to the parent or siblings by id, sizes, percents, biases, chain styles); nothing is measured.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.ConstraintLayout.Widget
{
    public partial class ConstraintLayout : ViewGroup
    {
        public ConstraintLayout(Context context) : base(context) { }
        public ConstraintLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ConstraintLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public ConstraintLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected ConstraintLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
        protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p) => new LayoutParams(p);
        protected override bool CheckLayoutParams(ViewGroup.LayoutParams p) => p is LayoutParams;

        public View GetViewById(int id)
        {
            for (var i = 0; i < ChildCount; i++)
            {
                if (GetChildAt(i).Id == id)
                    return GetChildAt(i);
            }
            return null;
        }

        public new partial class LayoutParams : MarginLayoutParams
        {
            public const int Unset = -1;
            public const int ParentId = 0;
            public const int MatchConstraint = 0;
            public const int MatchConstraintSpread = 0;
            public const int MatchConstraintPercent = 2;
            public const int Horizontal = 0;
            public const int Vertical = 1;
            public const int ChainSpread = 0;
            public const int ChainSpreadInside = 1;
            public const int ChainPacked = 2;

            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs) { }
            /// <summary>
            /// The library's constructor that takes a plain ViewGroup.LayoutParams copies only the
            /// size, but this stub also copies every constraint field listed below when the source
            /// is a ConstraintLayout.LayoutParams, whatever the static type.
            /// </summary>
            public LayoutParams(ViewGroup.LayoutParams source) : base(source)
            {
                if (source is LayoutParams s)
                {
                    LeftToLeft = s.LeftToLeft; LeftToRight = s.LeftToRight; RightToLeft = s.RightToLeft; RightToRight = s.RightToRight;
                    TopToTop = s.TopToTop; TopToBottom = s.TopToBottom; BottomToTop = s.BottomToTop; BottomToBottom = s.BottomToBottom;
                    StartToStart = s.StartToStart; StartToEnd = s.StartToEnd; EndToStart = s.EndToStart; EndToEnd = s.EndToEnd;
                    HorizontalBias = s.HorizontalBias; VerticalBias = s.VerticalBias;
                    ConstrainedWidth = s.ConstrainedWidth; ConstrainedHeight = s.ConstrainedHeight;
                    MatchConstraintDefaultWidth = s.MatchConstraintDefaultWidth; MatchConstraintDefaultHeight = s.MatchConstraintDefaultHeight;
                    MatchConstraintPercentWidth = s.MatchConstraintPercentWidth; MatchConstraintPercentHeight = s.MatchConstraintPercentHeight;
                    MatchConstraintMinWidth = s.MatchConstraintMinWidth; MatchConstraintMaxWidth = s.MatchConstraintMaxWidth;
                    MatchConstraintMinHeight = s.MatchConstraintMinHeight; MatchConstraintMaxHeight = s.MatchConstraintMaxHeight;
                    DimensionRatio = s.DimensionRatio;
                    HorizontalChainStyle = s.HorizontalChainStyle; VerticalChainStyle = s.VerticalChainStyle;
                    HorizontalWeight = s.HorizontalWeight; VerticalWeight = s.VerticalWeight;
                    Orientation = s.Orientation; GuideBegin = s.GuideBegin; GuideEnd = s.GuideEnd; GuidePercent = s.GuidePercent;
                }
            }

            public int LeftToLeft { get; set; } = Unset;
            public int LeftToRight { get; set; } = Unset;
            public int RightToLeft { get; set; } = Unset;
            public int RightToRight { get; set; } = Unset;
            public int TopToTop { get; set; } = Unset;
            public int TopToBottom { get; set; } = Unset;
            public int BottomToTop { get; set; } = Unset;
            public int BottomToBottom { get; set; } = Unset;
            public int StartToStart { get; set; } = Unset;
            public int StartToEnd { get; set; } = Unset;
            public int EndToStart { get; set; } = Unset;
            public int EndToEnd { get; set; } = Unset;
            public float HorizontalBias { get; set; } = 0.5f;
            public float VerticalBias { get; set; } = 0.5f;
            public bool ConstrainedWidth { get; set; }
            public bool ConstrainedHeight { get; set; }
            public int MatchConstraintDefaultWidth { get; set; } = MatchConstraintSpread;
            public int MatchConstraintDefaultHeight { get; set; } = MatchConstraintSpread;
            public float MatchConstraintPercentWidth { get; set; } = 1f;
            public float MatchConstraintPercentHeight { get; set; } = 1f;
            public int MatchConstraintMinWidth { get; set; }
            public int MatchConstraintMaxWidth { get; set; }
            public int MatchConstraintMinHeight { get; set; }
            public int MatchConstraintMaxHeight { get; set; }
            public string DimensionRatio { get; set; }
            public int HorizontalChainStyle { get; set; }
            public int VerticalChainStyle { get; set; }
            public float HorizontalWeight { get; set; } = Unset;
            public float VerticalWeight { get; set; } = Unset;
            public int Orientation { get; set; } = Unset;
            public int GuideBegin { get; set; } = Unset;
            public int GuideEnd { get; set; } = Unset;
            public float GuidePercent { get; set; } = Unset;
        }
    }
}
