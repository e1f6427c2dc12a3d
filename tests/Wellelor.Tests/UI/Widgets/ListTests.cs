using System;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Linq;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget;
using Xunit;

namespace Wellelor.Tests.UI.Widgets
{
    [Collection("UI")]
    public class ListTests
    {
        private sealed class Row : ICellModel
        {
            public Row(string title) { PropertyValue = title; }
            public string Id { get; set; }
            public bool IsEnabled { get; set; } = true;
            public int ItemType { get; set; }
            public Action<object> PrimaryAction { get; set; }
            public bool Reusable => true;
            public string PropertyName => "Title";
            public string PropertyValue { get; }
            public Action<object> SecondaryAction => null;
            public event PropertyChangedEventHandler PropertyChanged { add { } remove { } }
            public void Dispose() { }
        }

        // A cell as the app's cell controllers make one: a row element with a label bound to the model.
        private sealed class RowCell : ICellController
        {
            private readonly TextElement label = new TextElement();
            private UICellElement cell;
            public ICellNativeView CellView { get; private set; }
            public Action<ICellNativeView> OnCellClickAction { private get; set; }
            public string Clicked { get; private set; }
            public void Create(int height, string cellType, ICellNativeView cellview = null)
            {
                cell = new UICellElement(height);
                cell.AddChild(label);
                CellView = (ICellNativeView)cell.NativeElement;
                CellView.CellController = this;
            }
            public void OnCellBeingReused() { }
            public void OnCellClick() => Clicked = label.Text;
            public void SetCellModel(ICellModel cellModel) => label.Text = cellModel.PropertyValue;
            public string Text => label.Text;
            public void Dispose() => cell.Dispose();
        }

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
        public void ListBindsCellsFromModelsAndPagesWithALoaderRow()
        {
            WidgetHost.Start();
            var pagesAsked = 0;
            var adapter = new ListAdapter(model => new RowCell(), model => 44) { PagingEnabled = true, HasNextPage = true, GetNextPage = () => pagesAsked++ };
            var list = new ListElement { WidthMode = SizeMode.MatchParent, HeightMode = SizeMode.MatchParent };
            list.SetAdapter(adapter);
            list.UpdateData(ImmutableList.Create<ICellModel>(new Row("Intro"), new Row("Outro")));
            WidgetHost.DrainUi();

            var listView = (ListView)list.NativeElement;
            var rows = Enumerable.Range(0, listView.ChildCount).Select(i => ((ICellNativeView)listView.GetChildAt(i)).CellController).ToList();
            Assert.Equal(new[] { "Intro", "Outro" }, rows.Take(2).Select(row => ((RowCell)row).Text));
            Assert.IsType<LoadingCellController>(rows[2]);
            Assert.Equal(1, pagesAsked);

            listView.PerformItemClick(listView.GetChildAt(1), 1, 1);
            Assert.Equal("Outro", ((RowCell)rows[1]).Clicked);
        }

        [Fact]
        public void CollectionBindsItemViewsFromItsDelegateAndReloads()
        {
            WidgetHost.Start();
            var tracks = new Tracks { Count = 2 };
            var collection = new CollectionElement { CollectionType = CollectionType.ListHorizontal, CollectionDelegate = tracks };
            var recycler = (RecyclerView)collection.NativeElement;
            Assert.Equal(new[] { "track 0", "track 1" }, recycler.AttachedViewHolders.Select(holder => ((TextView)holder.ItemView).Text));

            tracks.Count = 3;
            collection.Reload();
            Assert.Equal(3, recycler.ChildCount);
            Assert.Equal("track 2", ((TextView)recycler.GetChildAt(2)).Text);
            Assert.Equal(LinearLayoutManager.Horizontal, ((LinearLayoutManager)recycler.GetLayoutManager()).Orientation);
        }
    }
}
