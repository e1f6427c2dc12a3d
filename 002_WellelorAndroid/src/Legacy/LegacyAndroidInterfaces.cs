using Android.Graphics;
using Android.Views;

namespace Wellelor.Android.Legacy
{
    /// <summary>
    /// Something whose rectangle an animation moves.
    /// </summary>
    public interface IRectAnimation
    {
        Rect AnimationRect { get; set; }
    }

    /// <summary>
    /// A marker drawn over the selected item of a list.
    /// </summary>
    public interface IPageIndicator
    {
        int AnimationDuration { get; set; }

        View View { get; }

        Rect ComputeComponentPosition(Rect frame);
    }

}
