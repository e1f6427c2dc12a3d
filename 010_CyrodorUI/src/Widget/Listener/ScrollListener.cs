/*
 * Forwards a list view's scroll callbacks to two delegates supplied at Attach. Either delegate may
 * be null, since both are invoked with a null-conditional call. Attach first releases any earlier
 * list, and Detach clears the list's scroll listener along with both delegates.
 */
using System;

using Android.Widget;

using Java.Lang;

using Object = Java.Lang.Object;

namespace Cyrodor.UI.Widget.Listener
{
    public class ScrollListener : Object, AbsListView.IOnScrollListener
    {
        private Action<AbsListView, int, int, int> onScrollDelegate;
        private Action<AbsListView, ScrollState> onScrollStateDelegate;
        private AbsListView target;

        public void Attach(AbsListView targetView, Action<AbsListView, int, int, int> scrollAction, Action<AbsListView, ScrollState> scrollStateAction)
        {
            Detach();
            this.target = targetView;
            this.onScrollDelegate = scrollAction;
            this.onScrollStateDelegate = scrollStateAction;

            this.target.SetOnScrollListener(this);
        }

        public void Detach()
        {
            if (target != null)
            {
                target.SetOnScrollListener(null);
                onScrollDelegate = null;
                onScrollStateDelegate = null;
                target = null;
            }
        }

        /// <summary>
        /// Called with the index of the first visible row, the number of rows on screen and the
        /// total item count.
        /// </summary>
        public void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
        {
            this.onScrollDelegate?.Invoke(view, firstVisibleItem, visibleItemCount, totalItemCount);
        }

        public void OnScrollStateChanged(AbsListView view, ScrollState scrollState)
        {
            this.onScrollStateDelegate?.Invoke(view, scrollState);
        }
    }
}
