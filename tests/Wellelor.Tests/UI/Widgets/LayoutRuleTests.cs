using System;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Utils;
using Cyrodor.UI.Widget;
using Xunit;
using Orientation = Cyrodor.UI.Property.Interface.Orientation;

namespace Wellelor.Tests.UI.Widgets
{
    [Collection("UI")]
    public class LayoutRuleTests
    {
        private static ConstraintLayout.LayoutParams Params(IUIElement element) => (ConstraintLayout.LayoutParams)((View)element.NativeElement).LayoutParameters;

        private static int Id(IUIElement element) => ((View)element.NativeElement).Id;

        [Fact]
        public void ConstraintSetConnectsElementsAndChainsThemBetweenTheChainEnds()
        {
            WidgetHost.Start();
            var container = new ConstraintContainer();
            UIElement a = new UIElement(), b = new UIElement(), c = new UIElement(), below = new UIElement();
            var chain = new ChainElement { Orientation = Orientation.Horizontal, ChainSpread = ChainSpread.FillEqually, WidthMode = SizeMode.MatchParent };
            foreach (var element in new IUIElement[] { chain, a, b, c, below })
                container.AddChild(element);

            var set = new SCConstraintSet();
            set.Clone(container);
            set.Connect(below, ConstraintSide.Top, a, ConstraintSide.Bottom, 8);
            set.CreateChain(chain, new IUIElement[] { a, b, c });
            set.ApplyTo(container);

            Assert.Equal((Id(a), (int)Math.Round(8.ConvertDpToPixels())), (Params(below).TopToBottom, Params(below).TopMargin));
            Assert.Equal((Id(chain), Id(chain)), (Params(b).TopToTop, Params(b).BottomToBottom));
            Assert.Equal((Id(chain), Id(b)), (Params(a).LeftToLeft, Params(a).RightToLeft));
            Assert.Equal((Id(a), Id(c)), (Params(b).LeftToRight, Params(b).RightToLeft));
            Assert.Equal((Id(b), Id(chain)), (Params(c).LeftToRight, Params(c).RightToRight));
            Assert.Equal((0, 1f, ConstraintSet.ChainSpread), (Params(b).Width, Params(b).HorizontalWeight, Params(a).HorizontalChainStyle));
        }

        [Fact]
        public void SizeModesBecomeConstraintAndStackLayoutParams()
        {
            WidgetHost.Start();
            var element = new UIElement();
            new ConstraintContainer().AddChild(element);

            element.WidthPercent = 0.5f;
            Assert.Equal((ConstraintLayout.LayoutParams.MatchConstraint, 0.5f, true), (Params(element).Width, Params(element).MatchConstraintPercentWidth, Params(element).ConstrainedWidth));
            element.WidthPercent = 1f;
            Assert.Equal((ViewGroup.LayoutParams.MatchParent, false), (Params(element).Width, Params(element).ConstrainedWidth));
            element.HeightMode = SizeMode.None;
            Assert.Equal((ConstraintLayout.LayoutParams.MatchConstraint, true), (Params(element).Height, Params(element).ConstrainedHeight));
            element.Height = 10;
            element.MarginTop = 4;
            Assert.Equal((SizeMode.Fix, (int)Math.Round(10.ConvertDpToPixels()), (int)Math.Round(4.ConvertDpToPixels())), (element.HeightMode, Params(element).Height, Params(element).TopMargin));

            var stack = new UIElementStackContainer { Orientation = Orientation.Vertical };
            var filler = new UIElement { HeightMode = SizeMode.None };
            stack.AddChild(filler);
            var fillerParams = (LinearLayout.LayoutParams)((View)filler.NativeElement).LayoutParameters;
            Assert.Equal((0, 1f, ViewGroup.LayoutParams.WrapContent), (fillerParams.Height, fillerParams.Weight, fillerParams.Width));
        }

        [Fact]
        public void GlobalDebouncerDropsASecondClickRightAfterTheFirst()
        {
            WidgetHost.Start();
            int debounced = 0, plain = 0;
            var button = new UIElement();
            var other = new UIElement();
            button.SetClickAction(() => debounced++);
            other.SetClickAction(() => plain++, false);
            var view = (View)button.NativeElement;

            view.PerformClick();
            view.PerformClick();
            ((View)other.NativeElement).PerformClick();
            ((View)other.NativeElement).PerformClick();

            Assert.Equal((1, 2), (debounced, plain));
        }
    }
}
