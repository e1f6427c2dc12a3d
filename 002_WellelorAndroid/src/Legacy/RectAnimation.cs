/*
 * Moves and resizes an IRectAnimation target's rectangle, from where it was at construction to a
 * given rectangle.
 */
using Android.Graphics;
using Android.Views.Animations;

namespace Wellelor.Android.Legacy
{
  public class RectAnimation : Animation
  {
    readonly Rect deltaRect;

    readonly Rect startRect;
    readonly IRectAnimation view;

    public RectAnimation(IRectAnimation target, Rect to)
    {
      view = target;
      startRect = view.AnimationRect;
      // Stores the change of each edge, so each frame only needs start plus a scaled delta.
      deltaRect = new Rect
      {
        Left = to.Left - startRect.Left,
        Right = to.Right - startRect.Right,
        Top = to.Top - startRect.Top,
        Bottom = to.Bottom - startRect.Bottom
      };
    }

    public override bool WillChangeBounds()
    {
      return true;
    }

    protected override void ApplyTransformation(float interpolatedTime, Transformation t)
    {
      // Each edge is start plus delta times progress, truncated: a left edge going from 0 to 100
      // is at 25 when progress is 0.25.
      view.AnimationRect = new Rect
      {
        Left = startRect.Left + (int)(deltaRect.Left * interpolatedTime),
        Right = startRect.Right + (int)(deltaRect.Right * interpolatedTime),
        Top = startRect.Top + (int)(deltaRect.Top * interpolatedTime),
        Bottom = startRect.Bottom + (int)(deltaRect.Bottom * interpolatedTime)
      };
    }
  }
}
