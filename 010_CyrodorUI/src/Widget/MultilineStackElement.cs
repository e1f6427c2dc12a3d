/*
 * A container that lays its children out in several lines, with item spacing, line spacing and
 * line count stored in a multiline stack property implementor made by the factory in every
 * constructor. Each child added is given an absolute layout implementor, so its place is set by
 * this container rather than by its own layout parameters. Disposing releases the property
 * implementor and then the base class.
 */
using Cyrodor.UI.Factory;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Widget.Style;
using Cyrodor.UI.Widget.Style.Interface.Implementor;
using System;

namespace Cyrodor.UI.Widget
{
    public class MultilineStackElement : UIElementContainer, IMultilineStackElement
    {
        /// <summary>
        /// A shared default style using the plain UI element style implementor, used by the
        /// parameterless constructor.
        /// </summary>
        public static IUIElementStyleProxy Style { get; } = new UIElementStyle();

        /// <summary>
        /// Every property getter and setter reads or writes this implementor, so none of them can
        /// be used after Dispose nulls it.
        /// </summary>
        private IMultilineStackPropertyImp multilineStackPropertyImp;

        public MultilineStackElement()
            : base(typeof(IUIElementStyleImplementor), Style)
        {
            this.multilineStackPropertyImp = PropertyImplementorFactory.Instance.MakeProperty<IMultilineStackPropertyImp>(this);
        }

        public MultilineStackElement(IUIElementStyleProxy style)
            : base(typeof(IUIElementStyleImplementor), style)
        {
            this.multilineStackPropertyImp = PropertyImplementorFactory.Instance.MakeProperty<IMultilineStackPropertyImp>(this);
        }

        public int InteritemSpacing
        {
            get => this.multilineStackPropertyImp.InteritemSpacing;
            set => this.multilineStackPropertyImp.InteritemSpacing = value;
        }

        /// <summary>
        /// Stored and read back through the implementor only; this class does not check the value.
        /// </summary>
        public int Lines
        {
            get => this.multilineStackPropertyImp.Lines;
            set => this.multilineStackPropertyImp.Lines = value;
        }

        public int LineSpacing
        {
            get => this.multilineStackPropertyImp.LineSpacing;
            set => this.multilineStackPropertyImp.LineSpacing = value;
        }

        /// <summary>
        /// this constructor provides ability for inheritance to chose different implementor via styleImpType;
        /// </summary>
        protected MultilineStackElement(Type styleImpType, IUIElementStyleProxy style)
            : base(styleImpType, style)
        {
            this.multilineStackPropertyImp = PropertyImplementorFactory.Instance.MakeProperty<IMultilineStackPropertyImp>(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The property implementor is disposed before base.Dispose runs.
                this.multilineStackPropertyImp?.Dispose();
                this.multilineStackPropertyImp = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The cast throws InvalidCastException for a child that does not implement ISetLayout.
        /// </summary>
        protected override void SetElementLayoutImp(IUIElement element)
        {
            ((ISetLayout)element).LayoutImp = LayoutImplementorFactory.Instance.MakeAbsoluteLayoutProperty(element);
        }
    }
}
