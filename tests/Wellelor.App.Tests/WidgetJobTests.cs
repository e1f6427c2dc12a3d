/*
 * Builds toolkit elements the way the app's pages do and checks the Android views they become. The
 * tests cover a constraint screen in the main layer and navigation push and pop. They also cover a
 * collection bound from its delegate, ellipsized text, and image, web and Lottie elements. The
 * rest cover input events, a constraint set with a chain, size modes as layout params and the
 * click debouncer. The constructor touches AppHost.Container so the container exists before any
 * element is created. Px, Params and Id read back pixel sizes, constraint layout params and view
 * ids for the assertions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Android.Views;
using Android.Views.InputMethods;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.RecyclerView.Widget;
using Com.Airbnb.Lottie;
using Cyrodor.UI.Controller;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Utils;
using Cyrodor.UI.ViewModel;
using Cyrodor.UI.Widget;
using Cyrodor.UI.Widget.Style;
using FFImageLoading.Drawables;
using Xunit;
using Color = Cyrodor.UI.Graphic.Color;
using Image = Cyrodor.UI.Widget.Image;
using Orientation = Cyrodor.UI.Property.Interface.Orientation;

namespace Wellelor.Tests.App
{
    /// <summary>The toolkit's elements as the app's pages build them, in the launcher screen's layers.</summary>
    public class WidgetJobTests
    {
        // The elements find their native implementations through the app's container.
        public WidgetJobTests() => _ = AppHost.Container;

        /// <summary>
        /// Converts dp to pixels and rounds to the nearest integer so expected sizes can be
        /// compared with layout params.
        /// </summary>
        private static int Px(int dp) => (int)Math.Round(dp.ConvertDpToPixels());

        /// <summary>
        /// The cast only succeeds when the element's parent is a ConstraintContainer, whose
        /// children carry ConstraintLayout params.
        /// </summary>
        private static ConstraintLayout.LayoutParams Params(IUIElement element) => (ConstraintLayout.LayoutParams)((View)element.NativeElement).LayoutParameters;

        private static int Id(IUIElement element) => ((View)element.NativeElement).Id;

        [Fact]
        public void SmallScreenBecomesANativeViewTreeInTheMainLayer()
        {
            var layers = AppHost.Get<ILayerService>();
            var title = new TextElement(new TextElementStyle { TextColor = Color.RED, Font = Font.MakeSystemFont(FontType.Bold, 18), WidthMode = SizeMode.MatchParent, VerticalLayoutGravity = LayoutGravity.Start }) { Text = "Now playing" };
            var cover = new ImageElement { Width = 120, Height = 120, HorizontalLayoutGravity = LayoutGravity.Center, VerticalLayoutGravity = LayoutGravity.Center };
            var play = new ButtonElement(new ButtonElementStyle { MarginBottom = 16, HorizontalLayoutGravity = LayoutGravity.End, VerticalLayoutGravity = LayoutGravity.End, Visibility = Visibility.Invisible }) { Text = "Play" };
            var screen = new ConstraintContainer { WidthMode = SizeMode.MatchParent, HeightMode = SizeMode.MatchParent, BackgroundColor = Color.WHITE };
            screen.AddChild(title);
            screen.AddChild(cover);
            screen.AddChild(play);
            // Adding the screen to the main layer's view container builds the native tree for it
            // and its three children.
            layers.MainLayerLayout.ViewContainer.AddChild(screen);

            Assert.Same(AppHost.Activity.ContentView, ((View)layers.MainLayer.NativeElement).Parent);
            var screenView = (ViewGroup)screen.NativeElement;
            Assert.Same(layers.MainLayerLayout.ViewContainer.NativeElement, screenView.Parent);
            Assert.Equal(Color.WHITE.NativeColor, ((ElementDrawable)screenView.Background).GetDrawableForState(ControlElementState.Normal).FillColor);
            Assert.Equal(3, screenView.ChildCount);

            var titleView = (SCTextView)title.NativeElement;
            var titleParams = Params(title);
            Assert.Equal(("Now playing", (int)Color.RED, 18f, true), (titleView.Text, titleView.CurrentTextColor, titleView.TextSize, titleView.Typeface.IsBold));
            // Vertical start gravity ties the title's top to the parent (ParentId), and a
            // MatchParent width stays MatchParent.
            Assert.Equal((ViewGroup.LayoutParams.MatchParent, ConstraintLayout.LayoutParams.ParentId), (titleParams.Width, titleParams.TopToTop));

            var coverParams = Params(cover);
            Assert.Equal((Px(120), Px(120)), (coverParams.Width, coverParams.Height));
            // Centering on both axes connects all four sides to the parent, which ConstraintLayout
            // identifies as 0.
            Assert.Equal((0, 0, 0, 0), (coverParams.LeftToLeft, coverParams.RightToRight, coverParams.TopToTop, coverParams.BottomToBottom));

            var playView = (Button)play.NativeElement;
            var playParams = Params(play);
            Assert.Equal(("Play", ViewStates.Invisible), (playView.Text, playView.Visibility));
            // End gravity ties the right and bottom sides to the parent and leaves the left side
            // unset (-1); the 16 dp bottom margin arrives in pixels.
            Assert.Equal((Px(16), 0, 0, -1), (playParams.BottomMargin, playParams.RightToRight, playParams.BottomToBottom, playParams.LeftToLeft));
            // The screen is removed so later tests find the main layer's container without it.
            layers.MainLayerLayout.ViewContainer.RemoveChild(screen);
        }

        /// <summary>
        /// View holder whose view is an empty ConstraintContainer, enough for the navigation
        /// controller to attach and detach a page.
        /// </summary>
        private sealed class PageView : IViewHolder
        {
            public IUIElement CreateView() => new ConstraintContainer();
            public void Dispose() { }
        }

        // A screen as the app's controllers are: a model, a view holder and a title.
        private sealed class Page : Controller<EmptyModel, PageView>
        {
            private readonly string title;
            public Page(string title) : base(new EmptyModel(), new PageView()) { this.title = title; }
            public override string Title => title;
            protected override void SetupView() { }
            protected override void DoBinding(Binding bindingView) { }
        }

        [Fact]
        public void PushAndPopChangeTheShownViewAndTheHeaderTitle()
        {
            var layout = AppHost.Get<ILayerService>().MainLayerLayout;
            var navigation = AppHost.Get<ICyrodorNavigationController>();
            navigation.Header = layout.Header;
            // The header receives each page's title and the view container receives each page's
            // view, so both are set before the first push.
            navigation.ViewContainer = layout.ViewContainer;

            var home = new Page("Home");
            var album = new Page("Album");
            navigation.Push(home, false);
            navigation.Push(album, false);
            Assert.Same(album, navigation.TopController);
            Assert.Equal("Album", layout.Header.Title);
            Assert.Same(layout.ViewContainer.NativeElement, ((View)album.View.NativeElement).Parent);

            // Popping shows the previous page and its title again, and releases the popped page's
            // native view.
            navigation.Pop(false);
            Assert.Same(home, navigation.TopController);
            Assert.Equal("Home", layout.Header.Title);
            Assert.Null(album.View?.NativeElement);
            Assert.Equal(ViewStates.Visible, ((View)home.View.NativeElement).Visibility);
        }

        /// <summary>
        /// Collection delegate with a single view type: each item is a 100-wide TextElement filled
        /// with "track" and its position, and Count can be changed before a Reload.
        /// </summary>
        private sealed class Tracks : ICollectionDelegate
        {
            public int Count { get; set; }
            public int ItemViewTypeCount => 1;
            public int GetItemId(int position) => position;
            public CollectionItemLayoutParams GetItemLayoutParams(int itemViewType) => new CollectionItemLayoutParams { Width = 100, WidthMode = SizeMode.Fix, HeightMode = SizeMode.MatchParent };
            public int GetItemViewType(int position) => 0;
            public IUIElement GetView(int itemViewType) => new TextElement();
            public void UpdateView(IUIElement view, int itemViewType, int position) => ((TextElement)view).Text = "track " + position;
            public void Dispose() { }
        }

        [Fact]
        public void CollectionBindsItemViewsFromItsDelegateAndReloads()
        {
            var tracks = new Tracks { Count = 2 };
            var collection = new CollectionElement { CollectionType = CollectionType.ListHorizontal, CollectionDelegate = tracks };
            var recycler = (RecyclerView)collection.NativeElement;
            // Creating the collection binds both items at once, so the attached holders already
            // show track 0 and track 1.
            Assert.Equal(new[] { "track 0", "track 1" }, recycler.AttachedViewHolders.Select(holder => ((TextView)holder.ItemView).Text));

            tracks.Count = 3;
            // Reload rereads Count, so a third child appears and is bound through UpdateView with
            // position 2.
            collection.Reload();
            Assert.Equal(3, recycler.ChildCount);
            Assert.Equal("track 2", ((TextView)recycler.GetChildAt(2)).Text);
            Assert.Equal(LinearLayoutManager.Horizontal, ((LinearLayoutManager)recycler.GetLayoutManager()).Orientation);
        }

        [Fact]
        public void LongTextGetsTheEllipsisAtTheLineBreakPositionAndKeepsItsEnd()
        {
            // Stand-in metrics: a 10 dp font is 5 px a character, so 46 dp (120 px) hold 24 characters.
            var text = new TextElement(new TextElementStyle { Font = Font.MakeSystemFont(FontType.Regular, 10), Lines = 1, LineBreakPosition = 8, Width = 46 })
            {
                Text = "Artist - A very long title"
            };
            new ConstraintContainer().AddChild(text);
            var view = (SCTextView)text.NativeElement;
            // Measuring with the element's own width as an exact spec and a loose height lays the
            // single line out at that width.
            view.Measure(View.MeasureSpec.MakeMeasureSpec(view.LayoutParameters.Width, MeasureSpecMode.Exactly), View.MeasureSpec.MakeMeasureSpec(500, MeasureSpecMode.AtMost));
            var canvas = new Canvas();
            view.Draw(canvas);

            // The 26-character text is two characters over the 24 that fit. The characters from
            // position 3 up to position 8 ("ist -") are replaced by the three-character ellipsis,
            // and everything from position 8 on is kept: 3 + 3 + 18 = 24.
            Assert.Equal(new[] { "Art... A very long title" }, canvas.DrawnText);
        }

        [Fact]
        public void ImageWebPageAndAnimationReachTheirViews()
        {
            var url = AppHost.Server.BaseUrl + "media/img/bg.png";
            var cover = new ImageElement { Image = new Image { Url = url } };
            var coverView = (ImageView)cover.NativeElement;
            // Setting Image with a Url loads it into the ImageView, and setting Image to null
            // clears the drawable again.
            Assert.Equal(url, ((SelfDisposingBitmapDrawable)coverView.Drawable).Source.Path);
            cover.Image = null;
            Assert.Null(coverView.Drawable);

            var loading = new List<bool>();
            var navigation = AppHost.Get<IWebViewNavigation>();
            navigation.OnPageLoading = loading.Add;
            var web = new WebViewElement();
            web.SetWebViewNavigation(navigation);
            web.LoadUrl("https://help.example.org/");
            web.LoadUrl("https://help.example.org/faq");
            // Each load reports start (true) then finish (false), so two loads give four entries,
            // and the back history then holds the first page.
            Assert.Equal(new[] { true, false, true, false }, loading);
            Assert.True(web.CanGoBack());
            web.GoBack();
            Assert.Equal("https://help.example.org/", ((WebView)web.NativeElement).Url);

            var equalizer = new LottieAnimationElement();
            equalizer.LoadAnimation("equalizer.json");
            equalizer.StartAnimation(true);
            var animationView = (LottieAnimationView)((ViewGroup)equalizer.NativeElement).GetChildAt(0);
            // A RepeatCount of -1 repeats the animation without end, as StartAnimation(true)
            // requests. The animation view is the first child of the element's native group.
            Assert.Equal(("equalizer.json", true, -1, ViewStates.Visible), (animationView.AnimationName, animationView.IsAnimating, animationView.RepeatCount, animationView.Visibility));
        }

        [Fact]
        public void InputElementsRaiseTheirChangeEvents()
        {
            var events = new List<string>();

            var search = new EditTextElement { OnReturnAction = () => events.Add("return") };
            search.SetAfterTextChanged(value => events.Add("text " + value));
            var editText = (EditText)search.NativeElement;
            // Setting the text fires the after-text-changed action before the search IME action
            // triggers OnReturnAction.
            editText.Text = "jazz";
            editText.OnEditorAction(ImeAction.Search);

            var volume = new SeekBarElement { Max = 100 };
            volume.SetProgressChangedAction((sender, value, fromUser) => events.Add($"progress {value} {fromUser} {volume.IsTrackingTouch()}"));
            volume.SetStopTrackingTouchAction((sender, value) => events.Add("stop " + value));
            ((SeekBar)volume.NativeElement).UserDrag(40);

            var shuffle = new ToggleElement { OnChange = on => events.Add("toggle " + on) };
            ((SwitchCompat)shuffle.NativeElement).PerformClick();

            var alarm = new TimePickerElement();
            alarm.OnTimeChanged += (sender, time) => events.Add("time " + time);
            ((TimePicker)alarm.NativeElement).Hour = 7;

            Assert.Equal(new[] { "text jazz", "return", "progress 40 True True", "stop 40", "toggle True", "time 07:00:00" }, events);
        }

        [Fact]
        public void ConstraintSetConnectsElementsAndChainsThemBetweenTheChainEnds()
        {
            var container = new ConstraintContainer();
            UIElement a = new UIElement(), b = new UIElement(), c = new UIElement(), below = new UIElement();
            var chain = new ChainElement { Orientation = Orientation.Horizontal, ChainSpread = ChainSpread.FillEqually, WidthMode = SizeMode.MatchParent };
            foreach (var element in new IUIElement[] { chain, a, b, c, below })
                container.AddChild(element);

            var set = new SCConstraintSet();
            // Clone copies the container's current constraints into the set before the new
            // connection and the chain are added. ApplyTo then writes them back into each child's
            // layout params.
            set.Clone(container);
            set.Connect(below, ConstraintSide.Top, a, ConstraintSide.Bottom, 8);
            // The chain's two ends are the ChainElement itself: a starts at the chain's left, c
            // ends at its right, and each element links to its neighbours. FillEqually gives each
            // element width 0 with weight 1 and the spread style.
            set.CreateChain(chain, new IUIElement[] { a, b, c });
            set.ApplyTo(container);

            // The 8 dp margin of the connection below a arrives in pixels on TopMargin.
            Assert.Equal((Id(a), Px(8)), (Params(below).TopToBottom, Params(below).TopMargin));
            Assert.Equal((Id(chain), Id(chain)), (Params(b).TopToTop, Params(b).BottomToBottom));
            Assert.Equal((Id(chain), Id(b)), (Params(a).LeftToLeft, Params(a).RightToLeft));
            Assert.Equal((Id(a), Id(c)), (Params(b).LeftToRight, Params(b).RightToLeft));
            Assert.Equal((Id(b), Id(chain)), (Params(c).LeftToRight, Params(c).RightToRight));
            Assert.Equal((0, 1f, ConstraintSet.ChainSpread), (Params(b).Width, Params(b).HorizontalWeight, Params(a).HorizontalChainStyle));
        }

        [Fact]
        public void SizeModesBecomeConstraintAndStackLayoutParams()
        {
            var element = new UIElement();
            new ConstraintContainer().AddChild(element);

            // A fractional width becomes a match-constraint width with that percent and a
            // constrained width, while a percent of 1 turns back into plain MatchParent.
            element.WidthPercent = 0.5f;
            Assert.Equal((ConstraintLayout.LayoutParams.MatchConstraint, 0.5f, true), (Params(element).Width, Params(element).MatchConstraintPercentWidth, Params(element).ConstrainedWidth));
            element.WidthPercent = 1f;
            Assert.Equal((ViewGroup.LayoutParams.MatchParent, false), (Params(element).Width, Params(element).ConstrainedWidth));
            // SizeMode.None maps to a match-constraint height, and setting Height switches the
            // mode to Fix with the value converted to pixels.
            element.HeightMode = SizeMode.None;
            Assert.Equal((ConstraintLayout.LayoutParams.MatchConstraint, true), (Params(element).Height, Params(element).ConstrainedHeight));
            element.Height = 10;
            element.MarginTop = 4;
            Assert.Equal((SizeMode.Fix, Px(10), Px(4)), (element.HeightMode, Params(element).Height, Params(element).TopMargin));

            var stack = new UIElementStackContainer { Orientation = Orientation.Vertical };
            // In a vertical stack, a None height becomes 0 with weight 1, so the filler takes the
            // remaining space while its width wraps its content.
            var filler = new UIElement { HeightMode = SizeMode.None };
            stack.AddChild(filler);
            var fillerParams = (LinearLayout.LayoutParams)((View)filler.NativeElement).LayoutParameters;
            Assert.Equal((0, 1f, ViewGroup.LayoutParams.WrapContent), (fillerParams.Height, fillerParams.Weight, fillerParams.Width));
        }

        [Fact]
        public void GlobalDebouncerDropsASecondClickRightAfterTheFirst()
        {
            int debounced = 0, plain = 0;
            var button = new UIElement();
            var other = new UIElement();
            // SetClickAction debounces by default, and passing false bypasses the global
            // debouncer. Two quick clicks therefore count once on button and twice on other.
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
