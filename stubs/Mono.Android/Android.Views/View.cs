// Stand-in for Android.Views.View: holds the state code sets on it (id, parent, layout params, visibility, padding, background, position, size, listeners); nothing is drawn or measured.
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public partial class View : Java.Lang.Object
    {
        private ViewGroup.LayoutParams layoutParameters;
        private Drawable background;
        private IOnTouchListener onTouchListener;

        public View(Context context) { Context = context; }
        /// <summary>
        /// The attribute set and style arguments are ignored here, while Android reads the view's
        /// XML attributes from them.
        /// </summary>
        public View(Context context, IAttributeSet attrs) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this(context) { }
        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context { get; }
        public Android.Content.Res.Resources Resources => Context?.Resources;
        public virtual int Id { get; set; } = -1;
        public IViewParent Parent { get; internal set; }
        public ViewStates Visibility { get; set; }
        public float Alpha { get; set; } = 1f;
        public virtual bool Clickable { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Focusable { get; set; }
        public string ContentDescription { get; set; }
        public ImportantForAccessibility ImportantForAccessibility { get; set; }
        public bool ClipToOutline { get; set; }
        public Android.Animation.StateListAnimator StateListAnimator { get; set; }
        public StatusBarVisibility SystemUiVisibility { get; set; }
        public OverScrollMode OverScrollMode { get; set; }
        public bool VerticalScrollBarEnabled { get; set; } = true;
        public bool HorizontalScrollBarEnabled { get; set; } = true;
        public float TranslationX { get; set; }
        public float TranslationY { get; set; }
        public int Left { get; private set; }
        public int Top { get; private set; }
        public int Right { get; private set; }
        public int Bottom { get; private set; }
        public int Width => Right - Left;
        public int Height => Bottom - Top;
        public int MeasuredWidth { get; private set; }
        public int MeasuredHeight { get; private set; }
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }
        public int MinimumHeight { get; set; }
        public int MinimumWidth { get; set; }
        public int ScrollX { get; private set; }
        public int ScrollY { get; private set; }

        public ViewGroup.LayoutParams LayoutParameters
        {
            get => layoutParameters;
            set
            {
                layoutParameters = value;
                RequestLayout();
            }
        }

        public Drawable Background
        {
            get => background;
            set => background = value;
        }

        public void SetBackgroundColor(Color color) => background = new ColorDrawable(color);

        public void SetBackgroundDrawable(Drawable d) => background = d;

        public IOnFocusChangeListener OnFocusChangeListener { get; set; }

        public float GetX() => Left + TranslationX;
        public float GetY() => Top + TranslationY;
        public void SetX(float x) => TranslationX = x - Left;
        public void SetY(float y) => TranslationY = y - Top;

        public void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingTop = top;
            PaddingRight = right;
            PaddingBottom = bottom;
        }

        public virtual void ScrollTo(int x, int y)
        {
            ScrollX = x;
            ScrollY = y;
        }

        /// <summary>The view's position in the window: its offsets added up through its parents.</summary>
        public void GetLocationOnScreen(int[] outLocation)
        {
            float x = 0, y = 0;
            // The window is taken to sit at the screen origin here, and the sum includes
            // translation and scroll only.
            for (View view = this; view != null; view = view.Parent as View)
            {
                x += view.GetX() - (view == this ? 0 : view.ScrollX);
                y += view.GetY() - (view == this ? 0 : view.ScrollY);
            }
            outLocation[0] = (int)x;
            outLocation[1] = (int)y;
        }

        public void ScrollBy(int x, int y) => ScrollTo(ScrollX + x, ScrollY + y);

        public event EventHandler Click;
        public event EventHandler<TouchEventArgs> Touch;
        public event EventHandler<LayoutChangeEventArgs> LayoutChange;

        public void SetOnTouchListener(IOnTouchListener listener) => onTouchListener = listener;

        /// <summary>Clicks the view as a tap would: only an enabled view with a listener clicks.</summary>
        public virtual bool PerformClick()
        {
            // A disabled view never clicks here, whereas Android's PerformClick calls the listener
            // whatever Enabled is.
            if (!Enabled || Click == null)
                return false;
            Click(this, EventArgs.Empty);
            return true;
        }

        /// <summary>Delivers a touch as the window would: the touch listeners first, then OnTouchEvent.</summary>
        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            // The touch listener runs even on a disabled view here, while Android calls it only
            // when the view is enabled.
            if (onTouchListener != null && onTouchListener.OnTouch(this, e))
                return true;
            if (Touch != null)
            {
                var args = new TouchEventArgs(true, e);
                Touch(this, args);
                if (args.Handled)
                    return true;
            }
            return OnTouchEvent(e);
        }

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            // Any Up on a clickable view clicks here, without the earlier Down and pressed state
            // that Android requires.
            if (e.Action == MotionEventActions.Up && Clickable)
                return PerformClick();
            return Clickable;
        }

        /// <summary>Places the view in its parent (pixels) and raises LayoutChange when the frame changed.</summary>
        public void Layout(int l, int t, int r, int b)
        {
            int oldL = Left, oldT = Top, oldR = Right, oldB = Bottom;
            Left = l;
            Top = t;
            Right = r;
            Bottom = b;
            var changed = oldL != l || oldT != t || oldR != r || oldB != b;
            OnLayout(changed, l, t, r, b);
            if (changed)
                LayoutChange?.Invoke(this, new LayoutChangeEventArgs(l, t, r, b, oldL, oldT, oldR, oldB));
        }

        public void Measure(int widthMeasureSpec, int heightMeasureSpec) => OnMeasure(widthMeasureSpec, heightMeasureSpec);

        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // Takes the spec size whatever the mode is, while Android's default uses the suggested
            // minimum size for Unspecified.
            SetMeasuredDimension(MeasureSpec.GetSize(widthMeasureSpec), MeasureSpec.GetSize(heightMeasureSpec));
        }

        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight)
        {
            MeasuredWidth = measuredWidth;
            MeasuredHeight = measuredHeight;
        }

        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom) { }

        /// <summary>
        /// Only OnDraw runs here, whereas Android's Draw also paints the background, children and
        /// decorations.
        /// </summary>
        public virtual void Draw(Canvas canvas) => OnDraw(canvas);

        bool willNotDraw;

        public void SetWillNotDraw(bool willNotDraw) => this.willNotDraw = willNotDraw;

        public bool WillNotDraw() => willNotDraw;

        protected virtual void OnDraw(Canvas canvas) { }

        protected virtual void OnAttachedToWindow() { }

        protected virtual void OnDetachedFromWindow() { }

        protected virtual void OnFinishInflate() { }

        protected virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { }

        /// <summary>
        /// RequestLayout and Invalidate do nothing here, so nothing is measured again or redrawn.
        /// </summary>
        public virtual void RequestLayout() { }

        public void Invalidate() { }

        public bool Post(Action action)
        {
            // Runs the action at once on the calling thread here, where Android queues it to the
            // view's UI thread.
            action();
            return true;
        }

        public interface IOnTouchListener : Android.Runtime.IJavaObject
        {
            bool OnTouch(View v, MotionEvent e);
        }

        public interface IOnFocusChangeListener : Android.Runtime.IJavaObject
        {
            void OnFocusChange(View v, bool hasFocus);
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }

        public class LayoutChangeEventArgs : EventArgs
        {
            public LayoutChangeEventArgs(int left, int top, int right, int bottom, int oldLeft, int oldTop, int oldRight, int oldBottom)
            {
                Left = left; Top = top; Right = right; Bottom = bottom;
                OldLeft = oldLeft; OldTop = oldTop; OldRight = oldRight; OldBottom = oldBottom;
            }

            public int Left { get; }
            public int Top { get; }
            public int Right { get; }
            public int Bottom { get; }
            public int OldLeft { get; }
            public int OldTop { get; }
            public int OldRight { get; }
            public int OldBottom { get; }
        }

        public static class MeasureSpec
        {
            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & 0x3FFFFFFF) | (int)mode;
            public static int GetSize(int measureSpec) => measureSpec & 0x3FFFFFFF;
            public static MeasureSpecMode GetMode(int measureSpec) => (MeasureSpecMode)(measureSpec & unchecked((int)0xC0000000));
        }
    }
}
