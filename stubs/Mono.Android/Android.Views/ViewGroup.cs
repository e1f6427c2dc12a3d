// Stand-in for Android.Views.ViewGroup: keeps its children in order; a child without fitting layout params gets the parent's default ones, as Android's addView does.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public abstract partial class ViewGroup : View, IViewParent
    {
        private readonly List<View> children = new List<View>();

        protected ViewGroup(Context context) : base(context) { }
        protected ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int ChildCount => children.Count;
        public bool ClipChildren { get; private set; } = true;
        public DescendantFocusability DescendantFocusability { get; set; }

        public void SetClipChildren(bool clipChildren) => ClipChildren = clipChildren;

        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;

        public int IndexOfChild(View child) => children.IndexOf(child);

        public virtual void AddView(View child) => AddView(child, -1);

        public virtual void AddView(View child, int index)
        {
            AddView(child, index, child.LayoutParameters ?? InvokeLayoutParamsGenerator("generateDefaultLayoutParams", null) ?? GenerateDefaultLayoutParams());
        }

        public virtual void AddView(View child, LayoutParams @params) => AddView(child, -1, @params);

        public virtual void AddView(View child, int index, LayoutParams @params)
        {
            // Throws InvalidOperationException here, where Android throws IllegalStateException
            // with the same message.
            if (child.Parent != null)
                throw new InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            if (!CheckLayoutParams(@params))
                @params = InvokeLayoutParamsGenerator("generateLayoutParams", @params) ?? GenerateLayoutParams(@params);
            child.LayoutParameters = @params;
            child.Parent = this;
            // An index past the end appends the child here, while Android throws
            // IndexOutOfBoundsException; only a negative index appends in both.
            if (index < 0 || index > children.Count)
                children.Add(child);
            else
                children.Insert(index, child);
        }

        public virtual void RemoveView(View view)
        {
            if (children.Remove(view))
                view.Parent = null;
        }

        public virtual void RemoveViewAt(int index) => RemoveView(children[index]);

        public virtual void RemoveAllViews()
        {
            foreach (var child in children)
                child.Parent = null;
            children.Clear();
        }

        public virtual bool OnInterceptTouchEvent(MotionEvent ev) => false;

        /// <summary>
        /// Ignores margins, padding and the used width and height, passing the parent's specs
        /// straight through; Android subtracts them all before measuring the child.
        /// </summary>
        protected virtual void MeasureChildWithMargins(View child, int parentWidthMeasureSpec, int widthUsed, int parentHeightMeasureSpec, int heightUsed)
        {
            child.Measure(parentWidthMeasureSpec, parentHeightMeasureSpec);
        }

        protected virtual LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);

        protected virtual LayoutParams GenerateLayoutParams(LayoutParams p) => p;

        protected virtual bool CheckLayoutParams(LayoutParams p) => p != null;

        // A Java override marked [Export] on a subclass replaces the Java method; dispatch to it the
        // way the Java runtime would.
        private LayoutParams InvokeLayoutParamsGenerator(string javaName, LayoutParams p)
        {
            for (var type = GetType(); type != null && type != typeof(ViewGroup); type = type.BaseType)
            {
                foreach (var method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var export = method.GetCustomAttribute<Java.Interop.ExportAttribute>();
                    if (export?.Name != javaName)
                        continue;
                    var parameters = method.GetParameters();
                    if (parameters.Length == 0 && p == null)
                        return (LayoutParams)method.Invoke(this, null);
                    if (parameters.Length == 1 && p != null && parameters[0].ParameterType.IsInstanceOfType(p))
                        return (LayoutParams)method.Invoke(this, new object[] { p });
                }
            }
            return null;
        }

        public partial class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;
            public const int FillParent = -1;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public LayoutParams(LayoutParams source) : this(source.Width, source.Height) { }

            /// <summary>
            /// The attributes are ignored and both sizes are always WrapContent; Android reads
            /// layout_width and layout_height from them.
            /// </summary>
            public LayoutParams(Context c, IAttributeSet attrs) : this(WrapContent, WrapContent) { }

            public int Width { get; set; }
            public int Height { get; set; }

            protected virtual void SetBaseAttributes(Android.Content.Res.TypedArray a, int widthAttr, int heightAttr) { }
        }

        public partial class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public MarginLayoutParams(LayoutParams source) : base(source)
            {
                if (source is MarginLayoutParams margins)
                {
                    LeftMargin = margins.LeftMargin;
                    TopMargin = margins.TopMargin;
                    RightMargin = margins.RightMargin;
                    BottomMargin = margins.BottomMargin;
                }
            }
            public MarginLayoutParams(MarginLayoutParams source) : this((LayoutParams)source) { }
            public MarginLayoutParams(Context c, IAttributeSet attrs) : base(c, attrs) { }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }
            /// <summary>
            /// Start and end simply alias left and right here; Android stores them apart and
            /// resolves them by layout direction.
            /// </summary>
            public int MarginStart { get => LeftMargin; set => LeftMargin = value; }
            public int MarginEnd { get => RightMargin; set => RightMargin = value; }

            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left;
                TopMargin = top;
                RightMargin = right;
                BottomMargin = bottom;
            }
        }
    }
}
