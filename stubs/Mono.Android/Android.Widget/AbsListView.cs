// Stand-in for Android.Widget.AbsListView: scroll state and listeners.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public abstract partial class AbsListView : AdapterView
    {
        private IOnScrollListener onScrollListener;

        protected AbsListView(Context context) : base(context) { }
        protected AbsListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected AbsListView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected AbsListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public ChoiceMode ChoiceMode { get; set; }

        public event EventHandler<ScrollStateChangedEventArgs> ScrollStateChanged;

        public void SetOnScrollListener(IOnScrollListener l) => onScrollListener = l;

        /// <summary>
        /// Jumps straight to the position without reporting any scroll state or OnScroll; Android
        /// animates the scroll and reports it.
        /// </summary>
        public void SmoothScrollToPosition(int position) => SetSelection(position);

        /// <summary>The scroll state changed (a drag, a fling, rest): listeners are told.</summary>
        protected void ReportScrollStateChange(ScrollState newState)
        {
            onScrollListener?.OnScrollStateChanged(this, newState);
            ScrollStateChanged?.Invoke(this, new ScrollStateChangedEventArgs(this, newState));
        }

        public interface IOnScrollListener : IJavaObject
        {
            void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount);
            void OnScrollStateChanged(AbsListView view, ScrollState scrollState);
        }

        public class ScrollStateChangedEventArgs : EventArgs
        {
            public ScrollStateChangedEventArgs(AbsListView view, ScrollState scrollState)
            {
                View = view;
                ScrollState = scrollState;
            }

            public AbsListView View { get; }
            public ScrollState ScrollState { get; }
        }

        public new partial class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int w, int h) : base(w, h) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
        }
    }
}
