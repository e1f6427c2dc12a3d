// Stand-in for Android.Widget.IAdapter.
using Android.Views;

namespace Android.Widget
{
    public partial interface IAdapter : Android.Runtime.IJavaObject
    {
        int Count { get; }
        int ViewTypeCount { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        int GetItemViewType(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }
}
