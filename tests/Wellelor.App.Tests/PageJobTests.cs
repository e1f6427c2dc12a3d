/*
 * Checks page-level parts of the Android UI as the app's container wires them. These are the
 * background manager's images and cross-fades, and section views built through the component
 * factory. They also include the dialog presenter layering a styled dialog over a queued system
 * dialog, a paged ListElement with a loading row, header scroll synchronisation and several legacy
 * widgets. Services come from AppHost.Container or AppHost.Get, and the assertions inspect the
 * native Android views they produce. UI work is posted with AppHost.Host.OnMain, and an empty
 * OnMain call lets already queued UI work run before the checks.
 */
using System;
using System.Collections.Immutable;
using System.Linq;
using System.Threading;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Cyrodor.UI.Dialog;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Widget;
using FFImageLoading.Drawables;
using Wellelor.Android.Legacy;
using Wellelor.Android.utilities;
using Wellelor.Android.viewcomponents;
using Wellelor.Core.Legacy.Component;
using Wellelor.Core.Legacy.UIElement;
using Cyrodor.UI.Property.Interface;
using Wellelor.Core.Page;
using Wellelor.Core.Page.Behaviour;
using Wellelor.Core.Page.Component;
using Xunit;

namespace Wellelor.Tests.App
{
    public class PageJobTests
    {
        [Fact]
        public void BackgroundsFollowThePageTypeAndABlurredUrlImageCrossFadesIn()
        {
            var container = AppHost.Container;
            var manager = (AndroidBackgroundManager)container.GetService<IBackgroundManager>();
            var image = new ImageView(AppHost.Activity);
            manager.BackgroundImageView = image;
            manager.SetBackground(Background.Lobby);
            // Shown at once, or faded in when another page set a background before.
            var lobby = image.Drawable is TransitionDrawable first ? first.GetDrawable(1) : image.Drawable;
            Assert.NotNull(lobby);
            // Changing the page type cross-fades from the current image: layer 0 of the new
            // TransitionDrawable is the lobby drawable and the fade lasts 250 ms.
            manager.SetBackground(Background.Search);
            var fade = Assert.IsType<TransitionDrawable>(image.Drawable);
            Assert.Same(lobby, fade.GetDrawable(0));
            Assert.Equal(250, fade.TransitionDuration);

            var loaded = new ManualResetEventSlim();
            // The callback fires once the image has loaded, but the drawable is swapped in
            // separately, so the test then waits for a TransitionDrawable whose incoming layer is
            // the loaded bitmap.
            manager.SetBackgroundUrl(new Uri(AppHost.Server.BaseUrl + "media/img/bg.png"), loaded.Set, blurred: true);
            Assert.True(loaded.Wait(5000));
            Assert.True(SpinWait.SpinUntil(() => image.Drawable is TransitionDrawable t && t.GetDrawable(1) is SelfDisposingBitmapDrawable, 5000));
            var bitmap = ((SelfDisposingBitmapDrawable)((TransitionDrawable)image.Drawable).GetDrawable(1)).Bitmap;
            // Blurring must leave exactly one filter on the bitmap, a ColorMatrixColorFilter; the
            // precision argument 3 compares the matrix entry rounded to three decimal places.
            var filter = Assert.IsType<ColorMatrixColorFilter>(bitmap.AppliedFilters.Single());
            Assert.Equal(0.35f, filter.Matrix[18], 3);
        }

        [Fact]
        public void SectionViewsAreBuiltThroughTheComponentFactoryAndBound()
        {
            var container = AppHost.Container;
            var item = new SectionItemElement();
            var imp = container.GetService<ISectionItemPropertyImp>();
            // The implementation resolved from the container is bound to the element first.
            // Setting Name, ImageHeight and ImageUrl on its native interface then reaches the
            // element's SectionItemAndroid.
            imp.Element = item;
            var itemView = imp.GetNativeInterface<ISectionItemProperty>();
            itemView.Name = "Morning Jazz";
            itemView.ImageHeight = 100;
            itemView.ImageUrl = AppHost.Server.BaseUrl + "media/img/channels/c-smooth-jazz.png";
            var nativeItem = Assert.IsType<SectionItemAndroid>(item.NativeElement);
            nativeItem.Measure(View.MeasureSpec.MakeMeasureSpec(300, MeasureSpecMode.Exactly), View.MeasureSpec.MakeMeasureSpec(400, MeasureSpecMode.Exactly));
            Canvas itemCanvas = null;
            // The image arrives asynchronously, so each attempt draws into a fresh Canvas until
            // exactly one bitmap is drawn; itemCanvas keeps the last attempt for the text check.
            Assert.True(SpinWait.SpinUntil(() => { nativeItem.Draw(itemCanvas = new Canvas()); return itemCanvas.DrawnBitmaps.Count == 1; }, 5000));
            Assert.Equal(new[] { "Morning Jazz" }, itemCanvas.DrawnText);

            // Creating the element is enough for its NativeElement to be built, through the
            // factory, with the matching Android view type.
            Assert.IsType<SectionChannelItemAndroid>(new SectionChannelItemElement().NativeElement);

            var titleView = Assert.IsType<SectionTitleAndroid>(new SectionTitleElement().NativeElement);
            titleView.Title = "Your mixes";
            titleView.ViewMore = "More";
            titleView.ShowViewMore = true;
            titleView.Measure(View.MeasureSpec.MakeMeasureSpec(1000, MeasureSpecMode.Exactly), View.MeasureSpec.MakeMeasureSpec(120, MeasureSpecMode.Exactly));
            var canvas = new Canvas();
            titleView.Draw(canvas);
            // Once ShowViewMore is set, both the title and the view-more label are drawn, in that
            // order.
            Assert.Equal(new[] { "Your mixes", "More" }, canvas.DrawnText);
        }

        [Fact]
        public void AStyledDialogShowsInTheDialogLayerOfTheLauncherScreenAndTheQueuedSystemDialogThenOnTheScreen()
        {
            var layer = AppHost.Get<ILayerService>().GetLayer(CustomDialog.LAYER_KEY);
            var presenter = AppHost.Get<IDialogPresenter>();
            var dialog = (CustomDialog)new StyledDialogBuilder().SetTitle("Remove download").SetMessage("The song stays in your library.").Build();
            var delete = (AndroidSystemDialog)new SystemDialogBuilder().SetTitle("Delete playlist").SetMessage("This cannot be undone.")
                .AddButton(new DialogButton("Delete", DialogButtonStyle.Destructive, null)).Build();

            // Both dialogs are shown in one main-thread call, so the system dialog is queued
            // behind the styled one. The empty OnMain that follows lets the queued work run before
            // the assertions.
            AppHost.Host.OnMain(() => { presenter.Show(dialog); presenter.Show(delete); });
            AppHost.Host.OnMain(() => { });
            Assert.Equal(Visibility.Visible, layer.Visibility);
            // The styled dialog's view sits two levels below the dialog layer, and the layer is a
            // direct child of the activity's content view.
            Assert.Same(layer.NativeElement, ((View)((View)dialog.NativeElement).Parent).Parent);
            Assert.Same(AppHost.Activity.ContentView, ((View)layer.NativeElement).Parent);
            Assert.False(delete.IsShowing);

            // Closing the styled dialog hides its layer and releases the queue, so the system
            // dialog is then shown in the activity's context.
            AppHost.Host.OnMain(dialog.Close);
            AppHost.Host.OnMain(() => { });
            Assert.Equal(Visibility.Invisible, layer.Visibility);
            Assert.True(delete.IsShowing);
            Assert.Same(AppHost.Activity, delete.Context);
            AppHost.Host.OnMain(() => presenter.DismissCurrentDialog());
        }

        /// <summary>
        /// Minimal cell model: the song title is exposed as PropertyValue, which SongCell copies
        /// into its text element.
        /// </summary>
        private sealed class Song : ListItemData, ICellModel
        {
            public Song(string title) => PropertyValue = title;
            public string PropertyName => "Title";
            public string PropertyValue { get; }
            public Action<object> SecondaryAction => null;
        }

        /// <summary>
        /// Cell controller that builds a UICellElement holding one TextElement. It records the
        /// title of the last click, so the test can read back each row's content and check click
        /// dispatch.
        /// </summary>
        private sealed class SongCell : ICellController
        {
            private readonly TextElement title = new TextElement();
            public ICellNativeView CellView { get; private set; }
            public Action<ICellNativeView> OnCellClickAction { private get; set; }
            public string Title => title.Text;
            public string Clicked { get; private set; }
            public void Create(int height, string cellType, ICellNativeView cellview = null)
            {
                var cell = new UICellElement(height);
                cell.AddChild(title);
                CellView = (ICellNativeView)cell.NativeElement;
                // Linking the native cell back to this controller is what lets the test reach the
                // controller from a row view through CellController.
                CellView.CellController = this;
            }
            public void OnCellBeingReused() { }
            public void OnCellClick() => Clicked = Title;
            public void SetCellModel(ICellModel cellModel) => title.Text = cellModel.PropertyValue;
            public void Dispose() { }
        }

        [Fact]
        public void APagedListAsksTheNextPageAndKeepsEveryRowAfterAnUpdate()
        {
            var host = AppHost.Host;
            var pagesAsked = 0;
            var titles = new[] { "So What", "Blue in Green", "All Blues", "Milestones" };
            var songs = titles.Select(title => (ICellModel)new Song(title)).ToList();
            var list = new ListElement();
            host.OnMain(() =>
            {
                // Every row is 56 high. With paging on and a next page available, the list adds a
                // LoadingCellController row after the songs and calls GetNextPage when that row is
                // shown.
                list.SetAdapter(new ListAdapter(model => new SongCell(), model => 56) { PagingEnabled = true, HasNextPage = true, GetNextPage = () => pagesAsked++ });
                list.UpdateData(songs.Take(3).ToImmutableList());
            });
            // Growing the data from three songs to four must leave all four songs on screen,
            // followed again by the loader row.
            host.OnMain(() => list.UpdateData(songs.ToImmutableList()));
            host.OnMain(() => { });

            var listView = (ListView)list.NativeElement;
            var rows = Enumerable.Range(0, listView.ChildCount).Select(i => ((ICellNativeView)listView.GetChildAt(i)).CellController).ToList();
            Assert.Equal(titles, rows.OfType<SongCell>().Select(row => row.Title));
            Assert.IsType<LoadingCellController>(rows.Last());
            // Once for each time the loader row is shown.
            Assert.Equal(2, pagesAsked);

            // Clicking the fourth row (position and id 3) must reach that row's controller, whose
            // OnCellClick records Milestones.
            listView.PerformItemClick(listView.GetChildAt(3), 3, 3);
            Assert.Equal("Milestones", ((SongCell)rows[3]).Clicked);
        }

        [Fact]
        public void HeaderFollowsTheCollectionScrollAsAFractionOfItsViewport()
        {
            var container = AppHost.Container;
            var collection = new CollectionElement { CollectionType = CollectionType.ListVertical };
            using var behavior = new CollectionHeaderSynchronizedScrollingBehavior(
                container.GetService<ICollectionHeaderSynchronizedScrollingBehaviorImpl>(), collection);
            var recycler = (AndroidX.RecyclerView.Widget.RecyclerView)collection.NativeElement;
            // A 1080 by 1080 viewport scrolled by 540 is half a viewport, so the behaviour must
            // report a ratio of 0.5.
            recycler.Layout(0, 0, 1080, 1080);
            recycler.ScrollTo(0, 540);
            collection.ScrollToPosition(3, false);
            Assert.Equal(0.5, behavior.ScrolledRatio);
        }

        [Fact]
        public void LegacyWidgets()
        {
            var container = AppHost.Container;
            var picker = container.GetService<ICyrodorTimerPicker>();
            TimeSpan picked = default;
            picker.TimerSetDelegate = time => picked = time;
            picker.SetTime(new TimeSpan(1, 30, 45));
            picker.VisibilityState = Cyrodor.UI.Property.Interface.Visibility.Visible;
            // The native dialog is read from the private timePicker field by reflection, so the
            // test can press its positive button directly.
            var dialog = (global::Android.App.TimePickerDialog)typeof(CyrodorTimerPicker).GetField("timePicker", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(picker);
            dialog.OnClick(dialog, global::Android.App.TimePickerDialog.ButtonPositive);
            // The time set as 1 h 30 min 45 s comes back as exactly 90 minutes, so the seconds are
            // dropped, and confirming the dialog hides the picker.
            Assert.Equal(TimeSpan.FromMinutes(90), picked);
            Assert.Equal(Cyrodor.UI.Property.Interface.Visibility.Gone, picker.VisibilityState);

            var arrow = (PageIndicatorArrow)container.GetService<Cyrodor.UI.Widget.IArrowSelector>();
            arrow.ArrowHeight = 10;
            arrow.ArrowWidth = 6;
            var first = new FrameLayout(AppHost.Activity);
            first.Layout(0, 0, 300, 100);
            var second = new FrameLayout(AppHost.Activity);
            second.Layout(0, 100, 300, 200);
            arrow.SelectedCell(first);
            // Selecting the second cell moves the arrow into it, and its animation starts from the
            // top position computed for the first cell's rectangle.
            arrow.SelectedCell(second);
            Assert.Same(second, arrow.Parent);
            Assert.Equal(arrow.ComputeComponentPosition(new Rect(0, 0, 300, 100)).Top, arrow.AnimationRect.Top);
            // Android 9 and later refuse a widening clip; the arrow still draws.
            arrow.Draw(new Canvas(Bitmap.CreateBitmap(300, 100, Bitmap.Config.Argb8888)));

            var text = new CyrodorTextView(AppHost.Activity) { TextValue = "Sleep timer" };
            int clicks = 0;
            text.SetClickAction(() => clicks++);
            first.AddView(text);
            text.PerformClick();
            Assert.Equal(1, clicks);
            var list = new FrameLayout(AppHost.Activity);
            list.AddView(first);
            // Disposing the view through IViewNativeImpl also detaches it from its parent, which
            // leaves the outer layout with no children.
            container.GetService<IViewNativeImpl>().Dispose(first);
            Assert.Equal(0, list.ChildCount);
        }
    }
}
