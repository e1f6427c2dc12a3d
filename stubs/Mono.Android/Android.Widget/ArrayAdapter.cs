// Stand-in for Android.Widget.ArrayAdapter (non-generic), as subclassed here.
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public partial class ArrayAdapter : BaseAdapter
    {
        public ArrayAdapter(Context context, int textViewResourceId)
        {
            Context = context;
        }

        public Context Context { get; }
        /// <summary>
        /// Always empty: the resource id is ignored and no items are kept, unlike Android's
        /// ArrayAdapter.
        /// </summary>
        public override int Count => 0;
        public override Java.Lang.Object GetItem(int position) => null;
        public override long GetItemId(int position) => position;
        public override View GetView(int position, View convertView, ViewGroup parent) => convertView;
    }
}
