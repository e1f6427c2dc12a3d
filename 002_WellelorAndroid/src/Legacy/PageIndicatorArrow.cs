/*
 * Draws a left-pointing triangle that marks the selected row and slides between rows. SelectedCell
 * moves the view into the chosen cell's ViewGroup. On the first call it places the arrow directly;
 * on later calls it starts from the old position, expressed in the new cell's coordinates, and
 * animates to the new one. OnDraw reads AnimationRect, and every assignment to it invalidates the
 * view.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Cyrodor.UI.App;
using Cyrodor.UI.Extension;
using Cyrodor.UI.Widget;

namespace Wellelor.Android.Legacy;

public class PageIndicatorArrow : View, IPageIndicator, IArrowSelector, IRectAnimation
{
    public const int DEFAULT_TRANSITION_DURATION_MS = 250;
    private readonly Paint paint = new();

    private int arrowHeight;
    private int arrowWidth;

    public PageIndicatorArrow(AndroidApplicationContext context) : base(context)
    {
        paint.SetStyle(Paint.Style.Fill);
    }

    public int AnimationDuration { get; set; } = DEFAULT_TRANSITION_DURATION_MS;

    private Rect animationRect = new();

    public View View => this;

    public Rect AnimationRect
    {
        get => animationRect;
        set
        {
            animationRect = value;
            Invalidate();
        }
    }

    public int ArrowHeight
    {
        get => arrowHeight;
        // Stored in pixels: the value is taken in dp and converted with the system display
        // metrics, so 10 at density 2 stores 20.
        set => arrowHeight = (int) TypedValue.ApplyDimension(ComplexUnitType.Dip, value,
            Resources.System.DisplayMetrics);
    }

    public int ArrowWidth
    {
        get => arrowWidth;
        set => arrowWidth = (int) TypedValue.ApplyDimension(ComplexUnitType.Dip, value,
            Resources.System.DisplayMetrics);
    }

    public Color Color
    {
        get => paint.Color;
        set => paint.Color = value;
    }

    /// <summary>
    /// Centres the arrow vertically in the frame, always at x 0; a frame from top 0 to 100 with
    /// arrow height 20 gives top 40 and bottom 60.
    /// </summary>
    public Rect ComputeComponentPosition(Rect frame)
    {
        int top = (frame.Height() - ArrowHeight) / 2;
        top = frame.Top + top;
        return new Rect(0, top, ArrowWidth, top + ArrowHeight);
    }

    public void SelectedCell(object cell)
    {
        var viewGroup = (ViewGroup) cell;
        // Clipping is turned off on the cell so the arrow can draw outside it. No parent means
        // this is the first selection, so the arrow is placed without animation.
        viewGroup.SetClipChildren(false);
        if (View.Parent == null)
        {
            viewGroup.AddView(View);
            Rect toRect = ComputeComponentPosition(new Rect(viewGroup.Left, 0, viewGroup.Right,
                viewGroup.Bottom - viewGroup.Top));
            View.Visibility = ViewStates.Visible;
            AnimationRect = toRect;
            return;
        }

        View.ClearAnimation();
        var parent = (ViewGroup) View.Parent;
        // The start rect comes from the old parent's frame, shifted by the gap between the two
        // tops. With old top 100 and new top 300 the offset is 200, so the arrow begins 200 px
        // above the new cell, where it was drawn before.
        int offset = viewGroup.Top - parent.Top;
        parent.RemoveView(View);
        viewGroup.AddView(View);
        Rect toRect2 = ComputeComponentPosition(new Rect(parent.Left, -offset, parent.Right,
            parent.Bottom - parent.Top));
        AnimationRect = toRect2;
        PositionArrow(viewGroup);
    }

    public void SetArrowColor(Cyrodor.UI.Graphic.Color arrowColor)
    {
        Color = arrowColor.ToNative();
    }

    protected override void OnAttachedToWindow()
    {
        base.OnAttachedToWindow();
        // MatchParent, so the view covers the whole row and OnDraw can position the arrow
        // itself.
        LayoutParameters.Height = ViewGroup.LayoutParams.MatchParent;
        LayoutParameters.Width = ViewGroup.LayoutParams.MatchParent;
    }

    protected override void OnDraw(Canvas canvas)
    {
        var path = new Path();
        // The arrow sits against the right edge; AnimationRect.Left and Right are added to that
        // offset, with the tip at Left.
        int offsetLeft = Width - ArrowWidth;

        path.MoveTo(offsetLeft + AnimationRect.Right, AnimationRect.Top);
        path.LineTo(offsetLeft + AnimationRect.Left, AnimationRect.Top + ArrowHeight / 2);
        path.LineTo(offsetLeft + AnimationRect.Right, AnimationRect.Bottom);
        path.Close();
        // Below API level P the clip is replaced by one extended above or below the view, so a
        // moving arrow is not cut off.
        if (Build.VERSION.SdkInt < BuildVersionCodes.P)
        {
            Rect clipRect = AnimationRect.Top < 0
                ? new Rect(0, AnimationRect.Top, canvas.Width, canvas.Height)
                : new Rect(0, 0, canvas.Width, canvas.Height + AnimationRect.Bottom);
            canvas.ClipRect(clipRect, Region.Op.Replace);
        }

        canvas.DrawPath(path, paint);
        path.Dispose();
    }

    private void PositionArrow(View anchorView)
    {
        Rect arrowRect = ComputeComponentPosition(
            new Rect(anchorView.Left, 0, anchorView.Right, anchorView.Bottom - anchorView.Top));
        View.Visibility = ViewStates.Visible;
        View.StartAnimation(new RectAnimation(this, arrowRect)
        {
            Duration = AnimationDuration,
            Interpolator = new DecelerateInterpolator()
        });
    }
}
