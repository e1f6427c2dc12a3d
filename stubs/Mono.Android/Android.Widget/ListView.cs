// Stand-in for Android.Widget.ListView: binds a row view from the adapter for every position, reusing the previous row views of the same type, whenever the adapter is set or its data changes; nothing is drawn or scrolled.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public partial class ListView : AbsListView
    {
        private IListAdapter adapter;
        private readonly Dictionary<View, int> rowTypes = new Dictionary<View, int>();

        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ListView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected ListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Drawable Divider { get; set; }
        public int DividerHeight { get; set; }

        public IListAdapter Adapter
        {
            get => adapter;
            set
            {
                // Only a BaseAdapter is watched for changes here; Android observes any adapter,
                // and binds rows only for the visible area during layout.
                if (adapter is BaseAdapter oldAdapter)
                    oldAdapter.DataSetChanged -= BindRows;
                adapter = value;
                if (adapter is BaseAdapter newAdapter)
                    newAdapter.DataSetChanged += BindRows;
                BindRows();
            }
        }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() => new AbsListView.LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);

        private void BindRows()
        {
            var scrap = new Dictionary<int, Queue<View>>();
            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                var type = rowTypes.TryGetValue(child, out var t) ? t : -1;
                if (!scrap.TryGetValue(type, out var queue))
                    scrap[type] = queue = new Queue<View>();
                queue.Enqueue(child);
            }
            RemoveAllViews();
            rowTypes.Clear();
            if (adapter == null)
                return;
            for (var position = 0; position < adapter.Count; position++)
            {
                var type = adapter.GetItemViewType(position);
                View convertView = null;
                if (type >= 0 && scrap.TryGetValue(type, out var queue) && queue.Count > 0)
                    convertView = queue.Dequeue();
                var row = adapter.GetView(position, convertView, this);
                rowTypes[row] = type;
                if (row.Parent is ViewGroup parent)
                    parent.RemoveView(row);
                AddView(row);
            }
        }
    }
}
