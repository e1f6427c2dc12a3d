/*
 * In its constructor, every element builds its native object, five property implementors and a
 * style implementor resolved by type, and only then applies the given style. Size, percent, mode
 * and gravity live in fields so they survive while no layout implementor is set, and setters push
 * them to one when it exists. Graphic, padding and margin values pass straight through to the
 * style implementor, and margin changes also resend the size. Click actions are wrapped so that
 * the global ExecuteAction switch and the debouncer are checked on each click. Dispose releases
 * everything the element owns.
 */
using System;
using System.Collections.Generic;
using Cyrodor.UI.Factory;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Widget.Style;
using Cyrodor.UI.Widget.Style.Interface.Implementor;

namespace Cyrodor.UI.Widget
{
    /// <summary>
    /// Base of every element: makes its native view, its property implementors and its style
    /// implementor, then applies the style. Size, size mode, percent and gravity are kept here and
    /// pushed to the layout implementor the parent container gives it.
    /// </summary>
    public class UIElement : IUIElement, ISetLayout
    {
        private IAccessibilityPropertyImp accessibilityImp;
        private IClickablePropertyImp clickableImp;
        private IFramePropertyImp frameImp;
        private IPositionPropertyImp positionImp;
        private IVisibilityPropertyImp visibilityImp;
        /// <summary>
        /// Owned by this element: the container sets it through ISetLayout, and it is disposed when
        /// replaced or when the element is disposed.
        /// </summary>
        private ILayoutProperty layoutImp;
        /// <summary>
        /// Kept here so that a layout implementor assigned later receives the current value.
        /// </summary>
        private bool useAbsolutePositioning;
        /// <summary>
        /// Size, percent and gravity values are stored even without a layout implementor; the mode
        /// setters and RecomputeSize send them once one is present.
        /// </summary>
        private int height;
        private int width;
        private float heightPercent;
        private float widthPercent;
        private SizeMode heightMode = SizeMode.Wrap;
        private SizeMode widthMode = SizeMode.Wrap;
        private LayoutGravity horizontalLayoutGravity;
        private LayoutGravity verticalLayoutGravity;

        public UIElement() : this(typeof(IUIElementStyleImplementor), Style)
        {
        }

        public UIElement(Type styleImplementorType, IUIElementStyleProxy style) : this(styleImplementorType, style, null)
        {
        }

        /// <summary>
        /// Order matters. NativeElement is created first so it already exists when the property
        /// factories and the style implementor receive this element. Element is assigned before the
        /// style is applied because the style implementors reach the native view through it. A null
        /// style leaves the implementor's own defaults.
        /// </summary>
        public UIElement(Type styleImplementorType, IUIElementStyleProxy style, Dictionary<string, object> additionalInfo)
        {
            NativeElement = ComponentImplementorFactory.Instance.MakeNativeObject(this, additionalInfo);
            clickableImp = PropertyImplementorFactory.Instance.MakeProperty<IClickablePropertyImp>(this);
            positionImp = PropertyImplementorFactory.Instance.MakeProperty<IPositionPropertyImp>(this);
            frameImp = PropertyImplementorFactory.Instance.MakeProperty<IFramePropertyImp>(this);
            visibilityImp = PropertyImplementorFactory.Instance.MakeProperty<IVisibilityPropertyImp>(this);
            accessibilityImp = PropertyImplementorFactory.Instance.MakeProperty<IAccessibilityPropertyImp>(this);
            // The service registered for the given type must implement IUIElementStyleImplementor,
            // or the cast throws.
            StyleImplementor = (IUIElementStyleImplementor)ServiceLocator.GetService(styleImplementorType);
            StyleImplementor.Element = this;
            style?.ApplyToImplementor(StyleImplementor);
        }

        /// <summary>
        /// A single shared instance, used by every element built with the default style.
        /// </summary>
        public static IUIElementStyleProxy Style { get; } = new UIElementStyle();

        /// <summary>
        /// While false (user interaction disabled), click actions of every element are not run.
        /// </summary>
        public static bool ExecuteAction { get; set; } = true;

        /// <summary>
        /// Set once in the constructor and cleared on dispose.
        /// </summary>
        public IDisposable NativeElement { get; private set; }

        public IUIElementContainer Parent { get; private set; }

        protected IUIElementStyleImplementor StyleImplementor { get; private set; }

        ILayoutProperty ISetLayout.LayoutImp
        {
            get => layoutImp;
            // Setting a new implementor disposes the previous one first and copies the
            // absolute-positioning flag to the new one; size and gravity are not resent here.
            set
            {
                layoutImp?.Dispose();
                layoutImp = value;
                if (layoutImp != null)
                    layoutImp.UseAbsolutePositioning = useAbsolutePositioning;
            }
        }

        /// <summary>
        /// Only records the parent, and it is reachable through ISetLayout rather than the public
        /// surface.
        /// </summary>
        void ISetLayout.SetParent(IUIElementContainer parent)
        {
            Parent = parent;
        }

        #region Layout

        public int Height
        {
            get => height;
            // Setting a height also switches to Fix mode, and that setter pushes the value: Height
            // = 40 calls ComputeHeight(40, heightPercent, Fix).
            set
            {
                height = value;
                HeightMode = SizeMode.Fix;
            }
        }

        public SizeMode HeightMode
        {
            get => heightMode;
            // Each mode change sends height, percent and mode together; with no layout
            // implementor, the mode is only stored.
            set
            {
                heightMode = value;
                layoutImp?.ComputeHeight(height, heightPercent, heightMode);
            }
        }

        public float HeightPercent
        {
            get => heightPercent;
            // Setting a percent switches to Percent mode, so whichever of Height and HeightPercent
            // was set last decides the mode.
            set
            {
                heightPercent = value;
                HeightMode = SizeMode.Percent;
            }
        }

        /// <summary>
        /// Width follows the same rules as Height: Width selects Fix, WidthPercent selects Percent,
        /// and WidthMode pushes all three values.
        /// </summary>
        public int Width
        {
            get => width;
            set
            {
                width = value;
                WidthMode = SizeMode.Fix;
            }
        }

        public SizeMode WidthMode
        {
            get => widthMode;
            set
            {
                widthMode = value;
                layoutImp?.ComputeWidth(width, widthPercent, widthMode);
            }
        }

        public float WidthPercent
        {
            get => widthPercent;
            set
            {
                widthPercent = value;
                WidthMode = SizeMode.Percent;
            }
        }

        public LayoutGravity HorizontalLayoutGravity
        {
            get => horizontalLayoutGravity;
            // Gravity goes to the layout implementor at once if there is one; otherwise it waits
            // in the field.
            set
            {
                horizontalLayoutGravity = value;
                layoutImp?.ComputeHorizontalGravity(value);
            }
        }

        public LayoutGravity VerticalLayoutGravity
        {
            get => verticalLayoutGravity;
            set
            {
                verticalLayoutGravity = value;
                layoutImp?.ComputeVerticalGravity(value);
            }
        }

        public bool UseAbsolutePositioning
        {
            get => useAbsolutePositioning;
            set
            {
                // Copied to the current layout implementor; a later one receives it from the
                // LayoutImp setter.
                useAbsolutePositioning = value;
                if (layoutImp != null)
                    layoutImp.UseAbsolutePositioning = value;
            }
        }

        /// <summary>
        /// Fields are written directly so that the Width and Height setters don't force Fix mode.
        /// The two mode setters at the end then push each axis once with all the copied values.
        /// Gravities are only stored here and are not sent to the layout implementor.
        /// </summary>
        public void ApplyLayoutParams(ILayoutParams layoutParams)
        {
            width = layoutParams.Width;
            height = layoutParams.Height;
            widthPercent = layoutParams.WidthPercent;
            heightPercent = layoutParams.HeightPercent;
            horizontalLayoutGravity = layoutParams.HorizontalLayoutGravity;
            verticalLayoutGravity = layoutParams.VerticalLayoutGravity;
            WidthMode = layoutParams.WidthMode;
            HeightMode = layoutParams.HeightMode;
        }

        #endregion

        #region Style

        /// <summary>
        /// Graphic and padding properties are not cached here: they read and write the style
        /// implementor directly.
        /// </summary>
        public Color BackgroundColor
        {
            get => StyleImplementor.BackgroundColor;
            set => StyleImplementor.BackgroundColor = value;
        }

        public Color BorderColor
        {
            get => StyleImplementor.BorderColor;
            set => StyleImplementor.BorderColor = value;
        }

        public int BorderWidth
        {
            get => StyleImplementor.BorderWidth;
            set => StyleImplementor.BorderWidth = value;
        }

        public float CornerRadius
        {
            get => StyleImplementor.CornerRadius;
            set => StyleImplementor.CornerRadius = value;
        }

        public Corners CornersWithRadius
        {
            get => StyleImplementor.CornersWithRadius;
            set => StyleImplementor.CornersWithRadius = value;
        }

        public GradientInfo GradientInfo
        {
            get => StyleImplementor.GradientInfo;
            set => StyleImplementor.GradientInfo = value;
        }

        /// <summary>
        /// Opacity and visibility go to the visibility implementor, not to the style implementor.
        /// </summary>
        public float Opacity
        {
            get => visibilityImp.Opacity;
            set => visibilityImp.Opacity = value;
        }

        public Visibility Visibility
        {
            get => visibilityImp.Visibility;
            set => visibilityImp.Visibility = value;
        }

        /// <summary>
        /// Write-only; the four sides can be read back separately.
        /// </summary>
        public int Padding
        {
            set => StyleImplementor.Padding = value;
        }

        public int PaddingBottom
        {
            get => StyleImplementor.PaddingBottom;
            set => StyleImplementor.PaddingBottom = value;
        }

        public int PaddingLeft
        {
            get => StyleImplementor.PaddingLeft;
            set => StyleImplementor.PaddingLeft = value;
        }

        public int PaddingRight
        {
            get => StyleImplementor.PaddingRight;
            set => StyleImplementor.PaddingRight = value;
        }

        public int PaddingTop
        {
            get => StyleImplementor.PaddingTop;
            set => StyleImplementor.PaddingTop = value;
        }

        public void SetPadding(int left, int top, int right, int bottom)
        {
            StyleImplementor.SetPadding(left, top, right, bottom);
        }

        public int Margin
        {
            // Every margin setter resends width and height after the change, so the layout
            // implementor computes the size again.
            set
            {
                StyleImplementor.Margin = value;
                RecomputeSize();
            }
        }

        public int MarginBottom
        {
            get => StyleImplementor.MarginBottom;
            set
            {
                StyleImplementor.MarginBottom = value;
                RecomputeSize();
            }
        }

        public int MarginLeft
        {
            get => StyleImplementor.MarginLeft;
            set
            {
                StyleImplementor.MarginLeft = value;
                RecomputeSize();
            }
        }

        public int MarginRight
        {
            get => StyleImplementor.MarginRight;
            set
            {
                StyleImplementor.MarginRight = value;
                RecomputeSize();
            }
        }

        public int MarginTop
        {
            get => StyleImplementor.MarginTop;
            set
            {
                StyleImplementor.MarginTop = value;
                RecomputeSize();
            }
        }

        public void SetMargin(int left, int top, int right, int bottom)
        {
            // Resends the size once for all four sides instead of four times.
            StyleImplementor.SetMargin(left, top, right, bottom);
            RecomputeSize();
        }

        public void ApplyStyle(IUIElementStyleProxy style)
        {
            // Can restyle an element after construction; a null style throws
            // NullReferenceException.
            style.ApplyToImplementor(StyleImplementor);
        }

        #endregion

        #region Accessibility, click, position, frame

        /// <summary>
        /// Enabled and the accessibility values pass to the accessibility implementor.
        /// </summary>
        public bool Enabled
        {
            get => accessibilityImp.Enabled;
            set => accessibilityImp.Enabled = value;
        }

        public string AccessibilityLabel
        {
            get => accessibilityImp.AccessibilityLabel;
            set => accessibilityImp.AccessibilityLabel = value;
        }

        public bool IsAccessibilityElement
        {
            get => accessibilityImp.IsAccessibilityElement;
            set => accessibilityImp.IsAccessibilityElement = value;
        }

        public bool EnableClick
        {
            get => clickableImp.EnableClick;
            set => clickableImp.EnableClick = value;
        }

        public void SetClickAction(Action clickAction, bool useGlobalDebouncer = true)
        {
            // The check runs on each click, not when the action is set. If ExecuteAction is false,
            // nothing runs, and short-circuiting means the debouncer is not asked. With
            // useGlobalDebouncer false, only ExecuteAction is checked. A null action is passed on
            // as null.
            clickableImp.SetClickAction(clickAction == null ? null : () =>
            {
                if (ExecuteAction && (!useGlobalDebouncer || ClickDebouncer.TryClick()))
                    clickAction();
            });
        }

        public void SetClickAction(Action<IUIElement, EventArgs> clickAction, bool useGlobalDebouncer = true)
        {
            // Same wrapping as the parameterless overload, passing the element and the event
            // arguments through.
            clickableImp.SetClickAction(clickAction == null ? null : (element, args) =>
            {
                if (ExecuteAction && (!useGlobalDebouncer || ClickDebouncer.TryClick()))
                    clickAction(element, args);
            });
        }

        /// <summary>
        /// Position and frame pass through their own implementors.
        /// </summary>
        public float X
        {
            get => positionImp.X;
            set => positionImp.X = value;
        }

        public float Y
        {
            get => positionImp.Y;
            set => positionImp.Y = value;
        }

        public Rectangle Frame
        {
            get => frameImp.Frame;
            set => frameImp.Frame = value;
        }

        public event EventHandler<OnFrameChangeEventArgs> OnFrameDimensionsChange
        {
            // Handlers are attached to the frame implementor itself, not kept by this element.
            add => frameImp.OnFrameDimensionsChange += value;
            remove => frameImp.OnFrameDimensionsChange -= value;
        }

        #endregion

        /// <summary>
        /// Called once the element's view is in a view attached to the window.
        /// </summary>
        public virtual void AddedToNativeView()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Everything owned is disposed and set to null, so a second call finds only nulls and
            // does nothing. The native element goes last, after the implementors built around it.
            // Parent is only cleared, since the element doesn't own it.
            if (disposing)
            {
                layoutImp?.Dispose();
                layoutImp = null;
                StyleImplementor?.Dispose();
                StyleImplementor = null;
                clickableImp?.Dispose();
                clickableImp = null;
                positionImp?.Dispose();
                positionImp = null;
                frameImp?.Dispose();
                frameImp = null;
                visibilityImp?.Dispose();
                visibilityImp = null;
                accessibilityImp?.Dispose();
                accessibilityImp = null;
                NativeElement?.Dispose();
                NativeElement = null;
                Parent = null;
            }
        }

        private void RecomputeSize()
        {
            // Resends both axes even when only one margin changed, and does nothing without a
            // layout implementor.
            layoutImp?.ComputeWidth(width, widthPercent, widthMode);
            layoutImp?.ComputeHeight(height, heightPercent, heightMode);
        }
    }
}
