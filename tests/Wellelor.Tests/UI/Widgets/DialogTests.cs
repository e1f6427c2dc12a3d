using Android.Views;
using Cyrodor.UI.Dialog;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget;
using Xunit;

namespace Wellelor.Tests.UI.Widgets
{
    [Collection("UI")]
    public class DialogTests
    {
        [Fact]
        public void CustomDialogShowsInItsLayerAndTheQueuedSystemDialogThenOnTheActivity()
        {
            WidgetHost.Start();
            var layers = ServiceLocator.GetService<ILayerService>();
            if (layers.GetLayer(CustomDialog.LAYER_KEY) == null)
                layers.AddLayer(CustomDialog.LAYER_KEY, new UIForegroundWindow());
            var presenter = ServiceLocator.GetService<IDialogPresenter>();

            var saved = (CustomDialog)new CustomDialogBuilder().SetContent(new TextElement { Text = "Saved to favourites" }).Build();
            var delete = (AndroidSystemDialog)new SystemDialogBuilder().SetTitle("Delete playlist").SetMessage("This cannot be undone.")
                .AddButton(new DialogButton("Delete", DialogButtonStyle.Destructive, null)).Build();
            presenter.Show(saved);
            presenter.Show(delete);
            WidgetHost.DrainUi();

            var layer = layers.GetLayer(CustomDialog.LAYER_KEY);
            Assert.Equal(Visibility.Visible, layer.Visibility);
            Assert.Same(layer.NativeElement, ((View)((View)saved.NativeElement).Parent).Parent);
            Assert.False(delete.IsShowing);

            ServiceLocator.GetService<Cyrodor.UI.Threading.IUIThreadQueue>().Post(saved.Close);
            WidgetHost.DrainUi();
            Assert.Equal(Visibility.Invisible, layer.Visibility);
            Assert.True(delete.IsShowing);
            Assert.Same(WidgetHost.Activity, delete.Context);
        }
    }
}
