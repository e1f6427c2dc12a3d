/*
 * Relays a ViewPager's page-change callbacks to three optional Action properties, each invoked
 * only when set, so callers subscribe to just the events they need. Unlike the other listener
 * wrappers, it uses AddOnPageChangeListener and RemoveOnPageChangeListener. It therefore joins any
 * listeners already on the pager rather than replacing them.
 */
using System;

using AndroidX.ViewPager.Widget;

using Java.Lang;

using Object = Java.Lang.Object;

namespace Cyrodor.UI.Widget.Listener
{
    public class PageChangeListener : Object, ViewPager.IOnPageChangeListener
    {
        private ViewPager target;

        public Action<int, float, int> PageScrolledAction { get; set; }
        public Action<int> PageScrollStateChangedAction { get; set; }
        public Action<int> PageSelectedAction { get; set; }

        /// <summary>
        /// Detaches from any earlier pager first, so this instance is registered on at most one
        /// pager.
        /// </summary>
        public void Attach(ViewPager targetView)
        {
            Detach();

            this.target = targetView;

            target.AddOnPageChangeListener(this);
        }

        public void Detach()
        {
            if (target != null)
            {
                target.RemoveOnPageChangeListener(this);
                target = null;
            }
        }

        /// <summary>
        /// The interface methods are implemented explicitly, so they are reachable only through the
        /// interface, which is how the pager calls them.
        /// </summary>
        void ViewPager.IOnPageChangeListener.OnPageScrolled(int position,
                                                            float positionOffset,
                                                            int positionOffsetPixels)
        {
            this.PageScrolledAction?.Invoke(position, positionOffset, positionOffsetPixels);
        }

        void ViewPager.IOnPageChangeListener.OnPageScrollStateChanged(int state)
        {
            this.PageScrollStateChangedAction?.Invoke(state);
        }

        void ViewPager.IOnPageChangeListener.OnPageSelected(int position)
        {
            this.PageSelectedAction?.Invoke(position);
        }
    }
}
