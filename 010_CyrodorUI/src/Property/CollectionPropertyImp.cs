/*
 * Connects an Android RecyclerView to a cross-platform collection element. A private adapter
 * forwards item count, view types, ids, view creation and binding to an ICollectionDelegate. A
 * private linear layout manager, created in OnElementSet, handles orientation, scroll enabling and
 * a one-time jump to an initial position. A scroll listener reports scroll and snap events, and
 * snapping is switched by attaching or detaching SnapHelper instances. OnElementSet must run
 * before CollectionType, InitialPosition, InitialPrefetchItemCount, ScrollEnabled or
 * ScrollToPosition are used, because those dereference the layout manager with the null-forgiving
 * operator. The layout manager only reaches the view when CollectionType is set to a list type.
 */
using System;
using Android.Content;
using AndroidX.RecyclerView.Widget;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Utils;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property
{
    public class CollectionPropertyImp : DisposablePropertyImp<RecyclerView>, ICollectionPropertyImp
    {
        /// <summary>
        /// Snap helper currently attached to NativeView, or null when snapping is off; it is only
        /// replaced through AttachSnapHelper, which detaches the previous one first.
        /// </summary>
        private SnapHelper? activeSnapHelper;
        private CollectionType collectionType;
        /// <summary>
        /// Null until OnElementSet creates it, so members that use it with ! throw a
        /// NullReferenceException if called earlier.
        /// </summary>
        private CollectionLinearLayoutManager? linearLayoutManager;
        /// <summary>
        /// The most recent smooth scroller; each smooth ScrollToPosition disposes it and starts a
        /// new one.
        /// </summary>
        private CollectionSmoothScroller? linearSmoothScroller;
        private SnappingMode snappingMode;
        private RecyclerViewAdapter adapter = new RecyclerViewAdapter();
        private CollectionScrollListener scrollListener = new CollectionScrollListener();

        public CollectionPropertyImp()
        {
        }

        /// <summary>
        /// RecyclerView reports both scroll offsets in pixels; each is converted to dp, X from the
        /// horizontal offset and Y from the vertical one.
        /// </summary>
        public Point CurrentScrollPosition =>
            new Point(NativeView.ComputeHorizontalScrollOffset().ConvertPixelsToDp(), NativeView.ComputeVerticalScrollOffset().ConvertPixelsToDp());

        public ICollectionDelegate? CollectionDelegate
        {
            get => adapter.RecyclerDelegate;
            // Attaches the adapter to NativeView on every assignment. Assigning null still
            // attaches it, and the adapter then reports zero items.
            set
            {
                adapter.RecyclerDelegate = value;
                NativeView.SetAdapter(adapter);
            }
        }

        public CollectionType CollectionType
        {
            get => collectionType;
            set
            {
                collectionType = value;
                // Only the two list types are handled. Any other value is stored but leaves the
                // layout manager and the view unchanged. Orientation is set before
                // SetLayoutManager, so the view is first laid out in the new direction.
                switch (collectionType)
                {
                    case CollectionType.ListVertical:
                        linearLayoutManager!.Orientation = LinearLayoutManager.Vertical;
                        NativeView.SetLayoutManager(linearLayoutManager);
                        break;
                    case CollectionType.ListHorizontal:
                        linearLayoutManager!.Orientation = LinearLayoutManager.Horizontal;
                        NativeView.SetLayoutManager(linearLayoutManager);
                        break;
                }
            }
        }

        /// <summary>
        /// Android rejects changing stable ids once the adapter has observers, which it gains when
        /// attached, so set this before CollectionDelegate.
        /// </summary>
        public bool HasStableIds
        {
            get => adapter.HasStableIds;
            set => adapter.HasStableIds = value;
        }

        /// <summary>
        /// The layout manager reads this only on its first layout pass with enough items; changing
        /// it afterwards does not move the list.
        /// </summary>
        public int InitialPosition
        {
            get => linearLayoutManager!.InitialPosition;
            set => linearLayoutManager!.InitialPosition = value;
        }

        public int InitialPrefetchItemCount
        {
            get => linearLayoutManager!.InitialPrefetchItemCount;
            set => linearLayoutManager!.InitialPrefetchItemCount = value;
        }

        public int MinimumInteritemSpacing { get; set; }

        public int MinimumLineSpacing { get; set; }

        public Action? OnScrolled
        {
            get => scrollListener.ScrolledAction;
            set => scrollListener.ScrolledAction = value;
        }

        public Action<int>? OnSnap
        {
            get => scrollListener.OnSnap;
            set => scrollListener.OnSnap = value;
        }

        public ScrollDecelerationRate ScrollDecelerationRate { get; set; }

        public bool ScrollEnabled
        {
            get => linearLayoutManager!.CanScroll;
            set => linearLayoutManager!.CanScroll = value;
        }

        public SnappingMode SnappingMode
        {
            get => snappingMode;
            set
            {
                // Setting the current mode again returns early, so the attached helper is not
                // recreated.
                if (value == snappingMode)
                {
                    return;
                }

                snappingMode = value;
                // Enum values not listed here update the field but keep whatever helper is
                // attached.
                switch (snappingMode)
                {
                    case SnappingMode.SnappingDisabled:
                        AttachSnapHelper(null);
                        break;
                    case SnappingMode.SnapToPosition:
                        AttachSnapHelper(new CollectionSnapHelper());
                        break;
                    case SnappingMode.SinglePage:
                        AttachSnapHelper(new PagerSnapHelper());
                        break;
                }
            }
        }

        /// <summary>
        /// Rebinds every visible item; ReloadItem and ReloadItemRange rebind only the given
        /// positions. Change animations are turned off in OnElementSet, so items update without a
        /// crossfade.
        /// </summary>
        public void Reload()
        {
            adapter.NotifyDataSetChanged();
        }

        public void ReloadItem(int position)
        {
            adapter.NotifyItemChanged(position);
        }

        public void ReloadItemRange(int positionStart, int itemCount)
        {
            adapter.NotifyItemRangeChanged(positionStart, itemCount);
        }

        public void ScrollToPosition(int position, bool smoothScroll)
        {
            // Both paths align the target item's leading edge with the start of the list. The
            // smooth path does this through the scroller's SnapToStart preference, and the direct
            // path through offset 0. For example, position 5 puts item 5 first.
            if (smoothScroll)
            {
                linearSmoothScroller?.Dispose();
                linearSmoothScroller = new CollectionSmoothScroller(this.NativeView.Context)
                {
                    TargetPosition = position,
                };
                this.linearLayoutManager!.StartSmoothScroll(this.linearSmoothScroller);
            }
            else
            {
                this.linearLayoutManager!.ScrollToPositionWithOffset(position, 0);
            }
        }

        public void SetItemViewCacheSize(int size)
        {
            NativeView.SetItemViewCacheSize(size);
        }

        public void ShareViewPool(ICollectionElementViewPool sharedViewPool)
        {
            // The pool must actually be a RecyclerView.RecycledViewPool; any other implementation
            // throws InvalidCastException here.
            NativeView.SetRecycledViewPool((RecyclerView.RecycledViewPool)sharedViewPool);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The listener is removed from the view before it is disposed, so the view never
                // calls into a disposed listener.
                NativeView.RemoveOnScrollListener(scrollListener);
                adapter?.Dispose();
                adapter = null!;
                linearSmoothScroller?.Dispose();
                linearSmoothScroller = null;
                activeSnapHelper?.Dispose();
                activeSnapHelper = null;
                scrollListener?.Dispose();
                scrollListener = null!;
            }

            base.Dispose(disposing);
        }

        protected override void OnElementSet()
        {
            base.OnElementSet();

            // The manager is created here but attached to the view only when CollectionType is
            // set.
            linearLayoutManager = new CollectionLinearLayoutManager(NativeView.Context);
            // Tells RecyclerView that adapter changes never change its own size, so it can skip
            // re-measuring itself on item updates.
            NativeView.HasFixedSize = true;
            NativeView.SetClipToPadding(false); // to avoid collection view clipped by shadow space
            NativeView.AddOnScrollListener(scrollListener);

            // disable animation when items changed
            ((SimpleItemAnimator)NativeView.GetItemAnimator()!).SupportsChangeAnimations = false;
        }

        /// <summary>
        /// A RecyclerView accepts only one fling listener, and SnapHelper throws if one is already
        /// set. The old helper is therefore detached before the new one is attached. Passing null
        /// leaves no helper attached.
        /// </summary>
        private void AttachSnapHelper(SnapHelper? newHelper)
        {
            activeSnapHelper?.AttachToRecyclerView(null);
            activeSnapHelper = newHelper;
            activeSnapHelper?.AttachToRecyclerView(NativeView);
        }

        private class CollectionLinearLayoutManager : LinearLayoutManager
        {
            private const int INITIAL_OFFSET = 0;
            /// <summary>
            /// Makes the jump to InitialPosition happen once per layout manager instance.
            /// </summary>
            private bool scrolledToInitialPosition = false;

            public bool CanScroll { get; set; } = true;

            public CollectionLinearLayoutManager(Context context) : base(context)
            {
            }

            public int InitialPosition { get; set; } = 0;

            /// <summary>
            /// CanScroll false blocks scrolling on both axes; the orientation check keeps scrolling
            /// to the list's own axis.
            /// </summary>
            public override bool CanScrollHorizontally()
            {
                return Orientation == Horizontal && CanScroll;
            }

            public override bool CanScrollVertically()
            {
                return Orientation == Vertical && CanScroll;
            }

            public override void OnLayoutChildren(RecyclerView.Recycler recycler, RecyclerView.State state)
            {
                // Waits until the data can reach InitialPosition. For example, with
                // InitialPosition 3, layouts with 0 to 3 items skip the jump, and the first layout
                // with 4 or more items scrolls to item 3 once.
                if (!scrolledToInitialPosition && state.ItemCount > InitialPosition)
                {
                    ScrollToPositionWithOffset(InitialPosition, INITIAL_OFFSET);
                    scrolledToInitialPosition = true;
                }

                base.OnLayoutChildren(recycler, state);
            }
        }

        private sealed class CollectionScrollListener : RecyclerView.OnScrollListener
        {
            public Action<int>? OnSnap { get; set; }

            public Action? ScrolledAction { get; set; }

            public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
            {
                base.OnScrolled(recyclerView, dx, dy);
                ScrolledAction?.Invoke();
            }

            public override void OnScrollStateChanged(RecyclerView recyclerView, int newState)
            {
                base.OnScrollStateChanged(recyclerView, newState);

                // Runs whenever scrolling comes to rest, whatever SnappingMode is set, so OnSnap
                // also fires with snapping disabled.
                if (newState == RecyclerView.ScrollStateIdle)
                {
                    var snappedPosition = GetSnappedPosition(recyclerView);
                    // FindFirstCompletelyVisibleItemPosition returns -1 when no item is fully
                    // visible, for example when an item is larger than the viewport; no snap is
                    // reported then.
                    if (snappedPosition != -1)
                    {
                        OnSnap?.Invoke(snappedPosition);
                    }
                }
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    OnSnap = null;
                }

                base.Dispose(disposing);
            }

            private int GetSnappedPosition(RecyclerView recyclerView)
            {
                var layoutManager = recyclerView.GetLayoutManager() as LinearLayoutManager;
                if (layoutManager != null)
                {
                    //  linear layout manager is the only layout manager which currently has per-item snapping
                    return layoutManager.FindFirstCompletelyVisibleItemPosition();
                }

                return -1;
            }
        }

        private sealed class CollectionSmoothScroller : LinearSmoothScroller
        {
            public CollectionSmoothScroller(Context context) : base(context)
            {
            }

            /// <summary>
            /// Both preferences use SnapToStart, so smooth scrolls stop with the target at the
            /// list's start edge in either orientation.
            /// </summary>
            protected override int HorizontalSnapPreference { get; } = SnapToStart;

            protected override int VerticalSnapPreference { get; } = SnapToStart;
        }

        private sealed class RecyclerViewAdapter : RecyclerView.Adapter
        {
            /// <summary>
            /// With no delegate the count is 0, so RecyclerView asks for no positions. The members
            /// below rely on that when they use ! on the delegate.
            /// </summary>
            public override int ItemCount => RecyclerDelegate?.Count ?? 0;

            public ICollectionDelegate? RecyclerDelegate { get; set; }

            public override long GetItemId(int position)
            {
                return RecyclerDelegate!.GetItemId(position);
            }

            public override int GetItemViewType(int position)
            {
                return RecyclerDelegate?.GetItemViewType(position) ?? 0;
            }

            public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
            {
                // The cast holds because OnCreateViewHolder always returns a BaseViewHolderType.
                // The delegate gets the element together with the view type the holder was created
                // for.
                RecyclerDelegate!.UpdateView(((BaseViewHolderType)holder).Element, holder.ItemViewType, position);
            }

            public override RecyclerView.ViewHolder OnCreateViewHolder(Android.Views.ViewGroup parent, int viewType)
            {
                // Size modes map to RecyclerView layout params. Fix becomes the dp value converted
                // to pixels and rounded. Wrap becomes WrapContent, and every other mode, Percent
                // included, becomes MatchParent. These params replace any the delegate's view
                // already had.
                var element = RecyclerDelegate!.GetView(viewType);
                var nativeElement = (Android.Views.View)element.NativeElement;
                int width;
                int height;
                var lp = RecyclerDelegate.GetItemLayoutParams(viewType);
                if (lp.WidthMode == SizeMode.Fix)
                {
                    width = (int)Math.Round(lp.Width.ConvertDpToPixels());
                }
                else if (lp.WidthMode == SizeMode.Wrap)
                {
                    width = RecyclerView.LayoutParams.WrapContent;
                }
                else
                {
                    width = RecyclerView.LayoutParams.MatchParent;
                }

                if (lp.HeightMode == SizeMode.Fix)
                {
                    height = (int)Math.Round(lp.Height.ConvertDpToPixels());
                }
                else if (lp.HeightMode == SizeMode.Wrap)
                {
                    height = RecyclerView.LayoutParams.WrapContent;
                }
                else
                {
                    height = RecyclerView.LayoutParams.MatchParent;
                }

                nativeElement.LayoutParameters = new RecyclerView.LayoutParams(width, height);
                return new BaseViewHolderType(nativeElement!, element);
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    RecyclerDelegate = null;
                }

                base.Dispose(disposing);
            }

            /// <summary>
            /// Pairs the native view with its cross-platform element so binding can reach the
            /// element without a lookup.
            /// </summary>
            private class BaseViewHolderType : RecyclerView.ViewHolder
            {
                public BaseViewHolderType(Android.Views.View view, IUIElement element) : base(view)
                {
                    Element = element;
                }

                public IUIElement Element { get; }
            }
        }
    }
}
