/*
 * A ConstraintLayout that holds a cell controller and ignores touches until it is enabled. Touch
 * handling reaches the base layout only while the flag set through SetEnabled is true. Disposing
 * the view drops the controller reference after the base disposal has run.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using static Android.Views.View;
using AndroidX.ConstraintLayout.Widget;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Widget
{
    public class AndroidCellView : ConstraintLayout, ICellNativeView
    {
        /// <summary>
        /// Starts false, so a new cell handles no touch events until SetEnabled(true) is called.
        /// </summary>
        private bool isEnable = false;

        public AndroidCellView(Context context)
            : base(context)
        {
        }

        public AndroidCellView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public AndroidCellView(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, attrs, defStyleAttr)
        {
        }

        public ICellController CellController { get; set; }

        public override bool OnTouchEvent(MotionEvent e)
        {
            // When disabled, the short-circuit skips the base handler entirely and returns false,
            // so the touch is left unhandled by this view.
            return this.isEnable && base.OnTouchEvent(e);
        }

        public void SetEnabled(bool enabled)
        {
            this.isEnable = enabled;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            this.CellController = null;
        }
    }
}
