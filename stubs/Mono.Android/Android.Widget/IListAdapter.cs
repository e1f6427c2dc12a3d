// Stand-in for Android.Widget.IListAdapter.
namespace Android.Widget
{
    public partial interface IListAdapter : IAdapter
    {
        bool AreAllItemsEnabled();
        bool IsEnabled(int position);
    }
}
