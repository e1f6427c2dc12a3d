/*
 * Wraps an IListAdapter as an ArrayAdapter, forwarding counts, views, clicks and the item list to
 * it. It reserves one extra view type for a loader row at the position just past the last item. A
 * new item list is assigned inside an action posted to the UI thread queue, followed by
 * NotifyDataSetChanged.
 */
using System;
using System.Collections.Immutable;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Cyrodor.UI.Threading;

namespace Cyrodor.UI.Widget
{
    public class CyrodorListAdapter : ArrayAdapter
    {
        private readonly IUIThreadQueue uiThread;
        
        private IListAdapter baseListAdapter;

        /// <summary>
        /// The -1 resource id is never used, because GetView is overridden and its views come from
        /// the wrapped adapter.
        /// </summary>
        public CyrodorListAdapter(Context context, IListAdapter aBaseListAdapter, IUIThreadQueue aUiThread) : 
            base(context, -1)
        {
            uiThread = aUiThread;
            baseListAdapter = aBaseListAdapter;
        }
        
        /// <summary>
        /// TypeCount is static, so every instance of this adapter reports the same number of item
        /// view types.
        /// </summary>
        public static int TypeCount { get; set; }

        public override int Count => baseListAdapter?.GetItemCount() ?? 0;

        /// <summary>
        /// One more than TypeCount, so the last type index, TypeCount itself, is left for the
        /// loader row.
        /// </summary>
        public override int ViewTypeCount => TypeCount + 1;

        public IImmutableList<ICellModel> ItemList 
        { 
            get => baseListAdapter?.ItemList;
            // The assignment and the data-set notification both run inside the posted action, and
            // nothing happens if the wrapped adapter has been released by then.
            set => uiThread.Post(() =>
                {
                    if (baseListAdapter != null)
                    {
                        baseListAdapter.ItemList = value;
                        NotifyDataSetChanged();
                    }
                }
            );
        }
        
        public override bool AreAllItemsEnabled() => true;

        public override Java.Lang.Object GetItem(int position) => null;

        public override long GetItemId(int position) => 0;

        /// <summary>
        /// For example, with TypeCount 3 and five items, position 5 is the loader and gets type 3.
        /// A non-reusable item gets -1, which ListView treats as a view type to ignore, so its view
        /// is not recycled.
        /// </summary>
        public override int GetItemViewType(int position)
            => IsPositionALoader(position) ?
                ViewTypeCount - 1
                : ItemList[position].Reusable ? ItemList[position].ItemType : -1;
        
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var uiView = (ICellNativeView) convertView;
            return (AndroidCellView) baseListAdapter.GetCellView(uiView, position);
        }

        /// <summary>
        /// A null list disables every row, and the loader row is never enabled.
        /// </summary>
        public override bool IsEnabled(int position) 
            => ItemList != null && !IsPositionALoader(position) && ItemList[position].IsEnabled;

        public void OnClick(object sender, int position)
        {
            baseListAdapter?.OnItemClick((AndroidCellView) sender);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                baseListAdapter.Dispose();
                baseListAdapter = null;
            }
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// The loader is exactly one past the last item, for example index 5 when ItemList holds
        /// five entries.
        /// </summary>
        private bool IsPositionALoader(int position) => position == ItemList.Count;
    }
}
