using Android.Views;
using Cyrodor.UI.Controller;
using Cyrodor.UI.Injection;
using Cyrodor.UI.ViewModel;
using Cyrodor.UI.Widget;
using Xunit;

namespace Wellelor.Tests.UI.Widgets
{
    [Collection("UI")]
    public class NavigationTests
    {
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
            protected override void DoBinding(Cyrodor.UI.Utils.Binding bindingView) { }
        }

        [Fact]
        public void PushAndPopChangeTheShownViewAndTheHeaderTitle()
        {
            WidgetHost.Start();
            var layers = ServiceLocator.GetService<ILayerService>();
            layers.Reset();
            layers.SetupDefaultLayer();
            var navigation = ServiceLocator.GetService<ICyrodorNavigationController>();
            navigation.Header = layers.MainLayerLayout.Header;
            navigation.ViewContainer = layers.MainLayerLayout.ViewContainer;
            var container = (ViewGroup)layers.MainLayerLayout.ViewContainer.NativeElement;

            var home = new Page("Home");
            var album = new Page("Album");
            navigation.Push(home, false);
            navigation.Push(album, false);
            Assert.Same(album, navigation.TopController);
            Assert.Equal("Album", layers.MainLayerLayout.Header.Title);
            Assert.Same(container, ((View)album.View.NativeElement).Parent);

            navigation.Pop(false);
            Assert.Same(home, navigation.TopController);
            Assert.Equal("Home", layers.MainLayerLayout.Header.Title);
            Assert.Null(album.View?.NativeElement);
            Assert.Equal(ViewStates.Visible, ((View)home.View.NativeElement).Visibility);
        }
    }
}
