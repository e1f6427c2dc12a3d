/*
 * Async image view whose height always matches its width.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Cyrodor.UI.Widget;
using System;

namespace Wellelor.Android.Legacy
{
  public class CyrodorSquareAsyncImageView : CyrodorAsyncImageView
  {
    public CyrodorSquareAsyncImageView(Context context) : base(context) { }

    public CyrodorSquareAsyncImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }

    public CyrodorSquareAsyncImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

    protected CyrodorSquareAsyncImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }


    protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
    {
      base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
      // The base pass runs first so that MeasuredWidth is valid. A spec that gives 300 px wide and
      // 200 px high ends at 300 by 300, because the height spec is ignored.
      SetMeasuredDimension(MeasuredWidth, MeasuredWidth);
    }
  }
}
