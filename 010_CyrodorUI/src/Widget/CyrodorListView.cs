/*
 * Makes a ListView that sends item clicks to one stored action, which receives the clicked view
 * and its position. On dispose it removes the click handler, drops the action, and disposes and
 * clears its adapter.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Cyrodor.UI.Widget
{
    public class CyrodorListView : ListView
    {
        private Action<View, int> itemAction;

        public CyrodorListView(Context context) : base(context)
        {
        }

        public CyrodorListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public CyrodorListView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        /// <summary>
        /// Safe to call repeatedly: each call replaces the stored action, and the click handler
        /// stays attached only once.
        /// </summary>
        public void SetItemClickAction(Action<View, int> itemClickAction)
        {
            InitItemClick();

            itemAction = itemClickAction;
        }

        protected CyrodorListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The handler is removed and the action cleared before the adapter is disposed and
                // set to null.
                ItemClick -= OnItemClick;

                itemAction = null;

                if (Adapter != null)
                {
                    Adapter.Dispose();
                    Adapter = null;
                }
            }

            base.Dispose(disposing);
        }

        private void InitItemClick()
        {
            // Removing the handler first stops it from being added twice, which would run the
            // action twice per click.
            ItemClick -= OnItemClick;

            ItemClick += OnItemClick;
        }

        private void OnItemClick(object sender, AdapterView.ItemClickEventArgs eventArgs)
        {
            itemAction?.Invoke(eventArgs.View, eventArgs.Position);
        }
    }
}
