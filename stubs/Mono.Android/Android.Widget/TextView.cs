// Stand-in for Android.Widget.TextView: holds text, typeface, size (kept as given), colours, gravity, line and ellipsis settings, input settings and listeners; setting the text raises AfterTextChanged as a TextWatcher would. Nothing is drawn.
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Widget
{
    public partial class TextView : View
    {
        private Java.Lang.ICharSequence text;
        private IOnEditorActionListener editorActionListener;
        private int maxLines = int.MaxValue;

        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public TextView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public string Text
        {
            get => text?.ToString() ?? string.Empty;
            set => SetText(value == null ? null : new Java.Lang.String(value), BufferType.Normal);
        }

        public Java.Lang.ICharSequence TextFormatted
        {
            get => text;
            set => SetText(value, BufferType.Normal);
        }

        public virtual void SetText(Java.Lang.ICharSequence text, BufferType type)
        {
            this.text = text;
            AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(text as IEditable ?? new SpannableStringBuilder(text)));
        }

        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

        public float TextSize { get; set; } = 14f;
        public Typeface Typeface { get; set; }
        public int CurrentTextColor { get; private set; } = Color.Black;
        public ColorStateList TextColors { get; private set; }
        public int CurrentHintTextColor { get; private set; }
        public string Hint { get; set; }
        public GravityFlags Gravity { get; set; } = GravityFlags.Top | GravityFlags.Start;
        public TextUtils.TruncateAt Ellipsize { get; set; }
        public virtual int MaxLines => maxLines;
        public bool IncludeFontPadding { get; private set; } = true;
        /// <summary>
        /// Fixed values with no setter; Android reports what setLineSpacing set.
        /// </summary>
        public float LineSpacingExtra => 0f;
        public float LineSpacingMultiplier => 1f;
        /// <summary>
        /// Padding only; Android adds the compound drawable's size and CompoundDrawablePadding on
        /// each side that has a drawable.
        /// </summary>
        public int CompoundPaddingLeft => PaddingLeft;
        public int CompoundPaddingTop => PaddingTop;
        public int CompoundPaddingRight => PaddingRight;
        public int CompoundPaddingBottom => PaddingBottom;
        public ITransformationMethod TransformationMethod { get; set; }
        public bool IsAllCaps { get; private set; }
        public InputTypes InputType { get; set; } = InputTypes.ClassText;
        public ImeAction ImeOptions { get; set; }
        public IKeyListener KeyListener { get; set; }
        public IInputFilter[] Filters { get; private set; } = new IInputFilter[0];
        public AutoSizeTextType AutoSizeTextType { get; private set; }
        public int AutoSizeMinTextSize { get; private set; } = -1;
        public int AutoSizeMaxTextSize { get; private set; } = -1;
        public int CompoundDrawablePadding { get; set; }
        public Drawable[] CompoundDrawables { get; private set; } = new Drawable[4];
        public bool CursorVisible { get; private set; } = true;

        /// <summary>
        /// A new paint holding only the size on every read; Android returns the view's own paint,
        /// so changes to it stick there.
        /// </summary>
        public TextPaint Paint => new TextPaint { TextSize = TextSize };

        /// <summary>
        /// The unit is ignored and the size kept as given; Android converts it to pixels, in which
        /// TextSize reads back.
        /// </summary>
        public void SetTextSize(ComplexUnitType unit, float size) => TextSize = size;
        public void SetTypeface(Typeface typeface) => Typeface = typeface;
        public void SetTextColor(Color color)
        {
            CurrentTextColor = color;
            TextColors = ColorStateList.ValueOf(color);
        }
        public void SetTextColor(ColorStateList colors)
        {
            TextColors = colors;
            // A null list is accepted here; Android throws NullPointerException.
            CurrentTextColor = colors?.DefaultColor ?? CurrentTextColor;
        }
        public void SetHintTextColor(Color color) => CurrentHintTextColor = color;
        public void SetMaxLines(int maxLines) => this.maxLines = maxLines;
        public void SetIncludeFontPadding(bool includepad) => IncludeFontPadding = includepad;
        public void SetAllCaps(bool allCaps) => IsAllCaps = allCaps;
        public void SetFilters(IInputFilter[] filters) => Filters = filters;
        public void SetCursorVisible(bool visible) => CursorVisible = visible;
        public void SetAutoSizeTextTypeWithDefaults(AutoSizeTextType autoSizeTextType)
        {
            AutoSizeTextType = autoSizeTextType;
            AutoSizeMinTextSize = AutoSizeMaxTextSize = -1;
        }
        public void SetAutoSizeTextTypeUniformWithConfiguration(int autoSizeMinTextSize, int autoSizeMaxTextSize, int autoSizeStepGranularity, int unit)
        {
            // Granularity and unit are ignored; Android converts the sizes by unit and throws on
            // invalid ranges.
            AutoSizeTextType = AutoSizeTextType.Uniform;
            AutoSizeMinTextSize = autoSizeMinTextSize;
            AutoSizeMaxTextSize = autoSizeMaxTextSize;
        }
        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom)
        {
            CompoundDrawables = new[] { left, top, right, bottom };
        }

        public void SetOnEditorActionListener(IOnEditorActionListener listener) => editorActionListener = listener;

        /// <summary>The IME action key was pressed: the editor action listener gets it.</summary>
        public void OnEditorAction(ImeAction actionCode) => editorActionListener?.OnEditorAction(this, actionCode, null);

        protected override void OnDraw(Canvas canvas) => canvas.DrawText(Text, 0, 0, Paint);

        public enum BufferType { Normal, Spannable, Editable }

        public interface IOnEditorActionListener : IJavaObject
        {
            bool OnEditorAction(TextView v, ImeAction actionId, KeyEvent e);
        }
    }
}
