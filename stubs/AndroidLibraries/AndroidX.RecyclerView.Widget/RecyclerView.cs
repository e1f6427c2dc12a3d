// Stand-in for AndroidX.RecyclerView.Widget.RecyclerView: on every layout pass (adapter set or changed) its layout manager binds a view holder for every position, reusing holders of the same view type from the pool; no viewport, nothing is drawn. Scrolls are reported to the scroll listeners.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
    public partial class RecyclerView : ViewGroup
    {
        public const int ScrollStateIdle = 0;
        public const int ScrollStateDragging = 1;
        public const int ScrollStateSettling = 2;

        private Adapter adapter;
        private LayoutManager layoutManager;
        private RecycledViewPool recycledViewPool = new RecycledViewPool();
        private readonly List<ViewHolder> attachedHolders = new List<ViewHolder>();
        private readonly List<OnScrollListener> scrollListeners = new List<OnScrollListener>();
        private readonly ItemAnimator itemAnimator = new DefaultItemAnimator();

        public RecyclerView(Context context) : base(context) { }
        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public RecyclerView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected RecyclerView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public bool HasFixedSize { get; set; }
        public bool ClipToPadding { get; private set; } = true;
        public int ItemViewCacheSize { get; private set; } = 2;
        /// <summary>
        /// Fixed here; the library reads this value from the device's view configuration.
        /// </summary>
        public int MaxFlingVelocity => 8000;
        public IReadOnlyList<ViewHolder> AttachedViewHolders => attachedHolders;

        public void SetClipToPadding(bool clipToPadding) => ClipToPadding = clipToPadding;
        public void SetItemViewCacheSize(int size) => ItemViewCacheSize = size;
        public void SetRecycledViewPool(RecycledViewPool pool) => recycledViewPool = pool ?? new RecycledViewPool();
        public RecycledViewPool GetRecycledViewPool() => recycledViewPool;
        public ItemAnimator GetItemAnimator() => itemAnimator;
        public Adapter GetAdapter() => adapter;
        public LayoutManager GetLayoutManager() => layoutManager;

        /// <summary>
        /// The layout pass runs at once, binding every position before this returns; the library
        /// only requests a layout.
        /// </summary>
        public void SetAdapter(Adapter adapter)
        {
            if (this.adapter != null)
                this.adapter.Observer = null;
            this.adapter = adapter;
            if (adapter != null)
                adapter.Observer = this;
            RecycleAll();
            LayoutPass();
        }

        /// <summary>
        /// The previous manager keeps its link to this view, and a manager already attached
        /// elsewhere is taken over without the library's exception.
        /// </summary>
        public void SetLayoutManager(LayoutManager layout)
        {
            layoutManager = layout;
            if (layout != null)
                layout.RecyclerView = this;
            LayoutPass();
        }

        public void AddOnScrollListener(OnScrollListener listener) => scrollListeners.Add(listener);
        public void RemoveOnScrollListener(OnScrollListener listener) => scrollListeners.Remove(listener);

        /// <summary>
        /// ScrollX is never moved by ScrolledTo, so this stays at the view's own scroll; the
        /// library asks the layout manager.
        /// </summary>
        public virtual int ComputeHorizontalScrollOffset() => layoutManager is LinearLayoutManager { Orientation: LinearLayoutManager.Horizontal } ? ScrollX : 0;
        public virtual int ComputeVerticalScrollOffset() => layoutManager is LinearLayoutManager { Orientation: LinearLayoutManager.Vertical } ? ScrollY : 0;

        public int GetChildLayoutPosition(View child) => attachedHolders.Find(holder => holder.ItemView == child)?.LayoutPosition ?? -1;

        public ViewHolder FindViewHolderForAdapterPosition(int position) => attachedHolders.Find(holder => holder.AdapterPosition == position);

        internal void DataSetChanged() => LayoutPass();

        /// <summary>
        /// Attached holders in the range are rebound at once; the library waits for the next layout
        /// pass.
        /// </summary>
        internal void ItemRangeChanged(int positionStart, int itemCount)
        {
            foreach (var holder in attachedHolders)
            {
                if (holder.AdapterPosition >= positionStart && holder.AdapterPosition < positionStart + itemCount)
                    adapter.BindViewHolder(holder, holder.AdapterPosition);
            }
        }

        /// <summary>Scrolled to make position the first item: listeners get the scroll, then the settled state.</summary>
        internal void ScrolledTo(int position, bool smooth)
        {
            if (smooth)
                ReportScrollState(ScrollStateSettling);
            // The deltas are always 0, whatever distance the position change covers.
            foreach (var listener in scrollListeners.ToArray())
                listener.OnScrolled(this, 0, 0);
            // Idle is reported even when the state already was idle; the library reports only
            // changes.
            ReportScrollState(ScrollStateIdle);
        }

        private void ReportScrollState(int state)
        {
            foreach (var listener in scrollListeners.ToArray())
                listener.OnScrollStateChanged(this, state);
        }

        private void LayoutPass()
        {
            if (adapter == null || layoutManager == null)
                return;
            layoutManager.OnLayoutChildren(new Recycler(this), new State(adapter.ItemCount));
        }

        private void RecycleAll()
        {
            foreach (var holder in attachedHolders)
                recycledViewPool.PutRecycledView(holder);
            attachedHolders.Clear();
            RemoveAllViews();
        }

        internal void BindAll()
        {
            var previous = new List<ViewHolder>(attachedHolders);
            RecycleAll();
            for (var position = 0; position < adapter.ItemCount; position++)
            {
                var viewType = adapter.GetItemViewType(position);
                var holder = recycledViewPool.GetRecycledView(viewType) ?? adapter.CreateViewHolder(this, viewType);
                adapter.BindViewHolder(holder, position);
                attachedHolders.Add(holder);
                // The library throws when a newly created item view already has a parent; here the
                // view is detached and added.
                if (holder.ItemView.Parent is ViewGroup parent)
                    parent.RemoveView(holder.ItemView);
                AddView(holder.ItemView);
            }
        }

        public abstract partial class Adapter : Java.Lang.Object
        {
            /// <summary>
            /// Only one RecyclerView is notified; setting the adapter on a second one moves
            /// notifications there.
            /// </summary>
            internal RecyclerView Observer { get; set; }

            public abstract int ItemCount { get; }
            public bool HasStableIds { get; set; }
            public virtual long GetItemId(int position) => -1;
            public virtual int GetItemViewType(int position) => 0;
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

            public ViewHolder CreateViewHolder(ViewGroup parent, int viewType)
            {
                var holder = OnCreateViewHolder(parent, viewType);
                holder.ItemViewType = viewType;
                return holder;
            }

            public void BindViewHolder(ViewHolder holder, int position)
            {
                holder.AdapterPosition = position;
                OnBindViewHolder(holder, position);
            }

            public void NotifyDataSetChanged() => Observer?.DataSetChanged();
            public void NotifyItemChanged(int position) => Observer?.ItemRangeChanged(position, 1);
            public void NotifyItemRangeChanged(int positionStart, int itemCount) => Observer?.ItemRangeChanged(positionStart, itemCount);
        }

        public abstract partial class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView) { ItemView = itemView; }

            public View ItemView { get; }
            public int ItemViewType { get; internal set; }
            public int AdapterPosition { get; internal set; } = -1;
            public int LayoutPosition => AdapterPosition;
        }

        public partial class RecycledViewPool : Java.Lang.Object
        {
            private readonly Dictionary<int, Stack<ViewHolder>> scrap = new Dictionary<int, Stack<ViewHolder>>();
            private readonly Dictionary<int, int> maxScrap = new Dictionary<int, int>();

            /// <summary>
            /// Lowering the limit does not trim holders already pooled, as the library does.
            /// </summary>
            public void SetMaxRecycledViews(int viewType, int max) => maxScrap[viewType] = max;

            public int GetRecycledViewCount(int viewType) => scrap.TryGetValue(viewType, out var stack) ? stack.Count : 0;

            public ViewHolder GetRecycledView(int viewType) => scrap.TryGetValue(viewType, out var stack) && stack.Count > 0 ? stack.Pop() : null;

            /// <summary>
            /// Unlike the library, the holder's position is not reset to -1 when pooled.
            /// </summary>
            public void PutRecycledView(ViewHolder scrapHolder)
            {
                if (!scrap.TryGetValue(scrapHolder.ItemViewType, out var stack))
                    scrap[scrapHolder.ItemViewType] = stack = new Stack<ViewHolder>();
                var max = maxScrap.TryGetValue(scrapHolder.ItemViewType, out var m) ? m : 5;
                if (stack.Count < max)
                    stack.Push(scrapHolder);
            }
        }

        public abstract partial class LayoutManager : Java.Lang.Object
        {
            internal RecyclerView RecyclerView { get; set; }

            public int ItemCount => RecyclerView?.GetAdapter()?.ItemCount ?? 0;
            public int ChildCount => RecyclerView?.ChildCount ?? 0;

            public virtual bool CanScrollHorizontally() => false;
            public virtual bool CanScrollVertically() => false;

            public View GetChildAt(int index) => RecyclerView?.GetChildAt(index);

            public virtual View FindViewByPosition(int position) => RecyclerView?.FindViewHolderForAdapterPosition(position)?.ItemView;

            /// <summary>
            /// The library's default only logs an error; here it binds every position.
            /// </summary>
            public virtual void OnLayoutChildren(Recycler recycler, State state) => recycler.BindAll();

            public virtual void StartSmoothScroll(SmoothScroller smoothScroller) { }
        }

        public sealed partial class Recycler : Java.Lang.Object
        {
            private readonly RecyclerView recyclerView;

            internal Recycler(RecyclerView recyclerView) { this.recyclerView = recyclerView; }

            internal void BindAll() => recyclerView.BindAll();
        }

        public partial class State : Java.Lang.Object
        {
            internal State(int itemCount) { ItemCount = itemCount; }
            public int ItemCount { get; }
        }

        public abstract partial class SmoothScroller : Java.Lang.Object
        {
            public int TargetPosition { get; set; } = -1;
        }

        public abstract partial class OnScrollListener : Java.Lang.Object
        {
            public virtual void OnScrolled(RecyclerView recyclerView, int dx, int dy) { }
            public virtual void OnScrollStateChanged(RecyclerView recyclerView, int newState) { }
        }

        public abstract partial class OnFlingListener : Java.Lang.Object
        {
        }

        public abstract partial class ItemAnimator : Java.Lang.Object
        {
        }

        public new partial class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
        }

        /// <summary>
        /// The library takes these from the layout manager and throws when none is set.
        /// </summary>
        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
        protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p) => new LayoutParams(p);
        protected override bool CheckLayoutParams(ViewGroup.LayoutParams p) => p is LayoutParams;
    }
}
