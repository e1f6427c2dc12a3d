using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Views;
using Android.Views.InputMethods;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using Com.Airbnb.Lottie;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Utils;
using Cyrodor.UI.Widget;
using Cyrodor.UI.Widget.Style;
using FFImageLoading.Drawables;
using Xunit;
using Image = Cyrodor.UI.Widget.Image;

namespace Wellelor.Tests.UI.Widgets
{
    [Collection("UI")]
    public class ContentTests
    {
        [Fact]
        public void LongTextGetsTheEllipsisAtTheLineBreakPositionAndKeepsItsEnd()
        {
            WidgetHost.Start();
            // Stand-in metrics: a 10 dp font is 5 px a character, so 46 dp (120 px) hold 24 characters.
            var text = new TextElement(new TextElementStyle { Font = Font.MakeSystemFont(FontType.Regular, 10), Lines = 1, LineBreakPosition = 8, Width = 46 })
            {
                Text = "Artist - A very long title"
            };
            new ConstraintContainer().AddChild(text);
            var view = (SCTextView)text.NativeElement;
            view.Measure(View.MeasureSpec.MakeMeasureSpec(view.LayoutParameters.Width, MeasureSpecMode.Exactly), View.MeasureSpec.MakeMeasureSpec(500, MeasureSpecMode.AtMost));
            var canvas = new Canvas();
            view.Draw(canvas);

            Assert.Equal(new[] { "Art... A very long title" }, canvas.DrawnText);
        }

        [Fact]
        public void ImageWebPageAndAnimationReachTheirViews()
        {
            WidgetHost.Start();
            var cover = new ImageElement { Image = new Image { Url = "https://img.example.org/cover.jpg" } };
            var coverView = (ImageView)cover.NativeElement;
            Assert.Equal("https://img.example.org/cover.jpg", ((SelfDisposingBitmapDrawable)coverView.Drawable).Source.Path);
            cover.Image = null;
            Assert.Null(coverView.Drawable);

            var loading = new List<bool>();
            var navigation = ServiceLocator.GetService<IWebViewNavigation>();
            navigation.OnPageLoading = loading.Add;
            var web = new WebViewElement();
            web.SetWebViewNavigation(navigation);
            web.LoadUrl("https://help.example.org/");
            web.LoadUrl("https://help.example.org/faq");
            Assert.Equal(new[] { true, false, true, false }, loading);
            Assert.True(web.CanGoBack());
            web.GoBack();
            Assert.Equal("https://help.example.org/", ((WebView)web.NativeElement).Url);

            var equalizer = new LottieAnimationElement();
            equalizer.LoadAnimation("equalizer.json");
            equalizer.StartAnimation(true);
            var animationView = (LottieAnimationView)((ViewGroup)equalizer.NativeElement).GetChildAt(0);
            Assert.Equal(("equalizer.json", true, -1, ViewStates.Visible), (animationView.AnimationName, animationView.IsAnimating, animationView.RepeatCount, animationView.Visibility));
        }

        [Fact]
        public void InputElementsRaiseTheirChangeEvents()
        {
            WidgetHost.Start();
            var events = new List<string>();

            var search = new EditTextElement { OnReturnAction = () => events.Add("return") };
            search.SetAfterTextChanged(value => events.Add("text " + value));
            var editText = (EditText)search.NativeElement;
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
    }
}
