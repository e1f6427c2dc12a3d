// Stand-in for AndroidX.RecyclerView.Widget.DefaultItemAnimator.
namespace AndroidX.RecyclerView.Widget
{
    public partial class DefaultItemAnimator : SimpleItemAnimator
    {
    }
}
