/*
 * Connects a CyrodorListView to the platform-neutral list API. SetAdapter wraps the given adapter
 * in a CyrodorListAdapter together with the UI thread queue, installs it on the view and routes
 * row clicks to it. Invalidate and UpdateData then act on that wrapper, so SetAdapter must run
 * first; UpdateData before it dereferences a null field. Scroll-state events are subscribed only
 * while a listener is set.
 */
using System;
using System.Collections.Immutable;
using Android.Widget;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Threading;
using Cyrodor.UI.Widget;
using ScrollState = Cyrodor.UI.Property.Interface.ScrollState;

namespace Cyrodor.UI.Property
{
    /// <summary>
    /// Shows an IListAdapter's cells in a CyrodorListView; a click on a row goes to the adapter.
    /// </summary>
    public class ListImp : DisposablePropertyImp<CyrodorListView>, IListPropertyImp
    {
        /// <summary>
        /// Null until SetAdapter runs, and null again after disposal.
        /// </summary>
        private CyrodorListAdapter nativeAdapter;
        private Action<ScrollState> onScrollStateChanged;

        public int FirstVisiblePosition
        {
            get => NativeView.FirstVisiblePosition;
            // Setting selects the row, which moves the list to it without animation.
            set => NativeView.SetSelection(value);
        }

        public Action<ScrollState> OnScrollStateChanged
        {
            get => onScrollStateChanged;
            set
            {
                // Unsubscribing first keeps at most one subscription however often the setter
                // runs; a null value leaves the event unsubscribed.
                NativeView.ScrollStateChanged -= OnNativeScrollStateChanged;
                onScrollStateChanged = value;
                if (value != null)
                    NativeView.ScrollStateChanged += OnNativeScrollStateChanged;
            }
        }

        public void Invalidate()
        {
            // Does nothing before SetAdapter.
            nativeAdapter?.NotifyDataSetChanged();
        }

        public void ScrollTo(int position, ScrollSnapPosition scrollSnapPosition, bool smooth)
        {
            // Smooth scrolling animates to the row; otherwise the row is selected, which jumps
            // straight to it.
            if (smooth)
                NativeView.SmoothScrollToPosition(position);
            else
                NativeView.SetSelection(position);
        }

        public void SetAdapter(Widget.IListAdapter adapter)
        {
            nativeAdapter = new CyrodorListAdapter(NativeView.Context, adapter, ServiceLocator.GetService<IUIThreadQueue>());
            NativeView.Adapter = nativeAdapter;
            // The lambda reads the field at click time, so clicks go to whichever adapter is
            // current.
            NativeView.SetItemClickAction((view, position) => nativeAdapter.OnClick(view, position));
        }

        public void UpdateData(IImmutableList<ICellModel> value)
        {
            nativeAdapter.ItemList = value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && NativeView != null)
            {
                NativeView.ScrollStateChanged -= OnNativeScrollStateChanged;
                nativeAdapter = null;
            }
            base.Dispose(disposing);
        }

        private void OnNativeScrollStateChanged(object sender, AbsListView.ScrollStateChangedEventArgs e)
        {
            // Any Android state other than fling and touch scroll is reported as Idle.
            onScrollStateChanged?.Invoke(e.ScrollState == Android.Widget.ScrollState.Fling ? ScrollState.Fling
                : e.ScrollState == Android.Widget.ScrollState.TouchScroll ? ScrollState.TouchScroll : ScrollState.Idle);
        }
    }
}
