using System;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Utils;
using Cyrodor.UI.Widget;
using Cyrodor.UI.Widget.Style;
using Xunit;
using Color = Cyrodor.UI.Graphic.Color;

namespace Wellelor.Tests.UI.Widgets
{
    [Collection("UI")]
    public class ScreenTests
    {
        private static int Px(int dp) => (int)Math.Round(dp.ConvertDpToPixels());

        [Fact]
        public void SmallScreenBecomesANativeViewTreeInTheMainLayer()
        {
            WidgetHost.Start();
            var layers = ServiceLocator.GetService<ILayerService>();
            layers.Reset();
            layers.SetupDefaultLayer();

            var title = new TextElement(new TextElementStyle { TextColor = Color.RED, Font = Font.MakeSystemFont(FontType.Bold, 18), WidthMode = SizeMode.MatchParent, VerticalLayoutGravity = LayoutGravity.Start }) { Text = "Now playing" };
            var cover = new ImageElement { Width = 120, Height = 120, HorizontalLayoutGravity = LayoutGravity.Center, VerticalLayoutGravity = LayoutGravity.Center };
            var play = new ButtonElement(new ButtonElementStyle { MarginBottom = 16, HorizontalLayoutGravity = LayoutGravity.End, VerticalLayoutGravity = LayoutGravity.End, Visibility = Visibility.Invisible }) { Text = "Play" };
            var screen = new ConstraintContainer { WidthMode = SizeMode.MatchParent, HeightMode = SizeMode.MatchParent, BackgroundColor = Color.WHITE };
            screen.AddChild(title);
            screen.AddChild(cover);
            screen.AddChild(play);
            layers.MainLayerLayout.ViewContainer.AddChild(screen);

            var window = (ViewGroup)WidgetHost.Activity.ContentView;
            Assert.Same(layers.MainLayer.NativeElement, window.GetChildAt(window.ChildCount - 1));
            var screenView = (ViewGroup)screen.NativeElement;
            Assert.Same(layers.MainLayerLayout.ViewContainer.NativeElement, screenView.Parent);
            Assert.Equal(Color.WHITE.NativeColor, ((ElementDrawable)screenView.Background).GetDrawableForState(ControlElementState.Normal).FillColor);
            Assert.Equal(3, screenView.ChildCount);

            var titleView = (SCTextView)title.NativeElement;
            var titleParams = (ConstraintLayout.LayoutParams)titleView.LayoutParameters;
            Assert.Equal(("Now playing", (int)Color.RED, 18f, true), (titleView.Text, titleView.CurrentTextColor, titleView.TextSize, titleView.Typeface.IsBold));
            Assert.Equal((ViewGroup.LayoutParams.MatchParent, ConstraintLayout.LayoutParams.ParentId), (titleParams.Width, titleParams.TopToTop));

            var coverParams = (ConstraintLayout.LayoutParams)((View)cover.NativeElement).LayoutParameters;
            Assert.Equal((Px(120), Px(120)), (coverParams.Width, coverParams.Height));
            Assert.Equal((0, 0, 0, 0), (coverParams.LeftToLeft, coverParams.RightToRight, coverParams.TopToTop, coverParams.BottomToBottom));

            var playView = (Button)play.NativeElement;
            var playParams = (ConstraintLayout.LayoutParams)playView.LayoutParameters;
            Assert.Equal(("Play", ViewStates.Invisible), (playView.Text, playView.Visibility));
            Assert.Equal((Px(16), 0, 0, -1), (playParams.BottomMargin, playParams.RightToRight, playParams.BottomToBottom, playParams.LeftToLeft));
        }
    }
}
