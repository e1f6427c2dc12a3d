// Stand-in for AndroidX.RecyclerView.Widget.SimpleItemAnimator.
namespace AndroidX.RecyclerView.Widget
{
    public abstract partial class SimpleItemAnimator : RecyclerView.ItemAnimator
    {
        public bool SupportsChangeAnimations { get; set; } = true;
    }
}
