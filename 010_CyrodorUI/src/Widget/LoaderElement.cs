/*
 * A loading indicator widget whose only own setting, its color, is read and written through the
 * loader style implementor held by the UIElement base class.
 */
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget.Style;
using Cyrodor.UI.Widget.Style.Interface;
using Cyrodor.UI.Widget.Style.Interface.Implementor;
using System;
using Color = Cyrodor.UI.Graphic.Color;

namespace Cyrodor.UI.Widget
{
    public class LoaderElement : UIElement, ILoaderElement, ILoaderStyle
    {
        public LoaderElement() : base(typeof(ILoaderStyleImplementor), Style)
        {
        }

        public LoaderElement(IUIElementStyleProxy style) : base(typeof(ILoaderStyleImplementor), style)
        {
        }

        /// <summary>
        /// A single shared default style, used by the parameterless constructor.
        /// </summary>
        public static LoaderElementStyle Style { get; } = new LoaderElementStyle();

        public Color Color
        {
            get => this.LoaderStyleImp.Color;
            set => this.LoaderStyleImp.Color = value;
        }

        protected LoaderElement(Type styleImpType, IUIElementStyleProxy style) 
            : base(styleImpType, style)
        {
        }

        /// <summary>
        /// The cast throws InvalidCastException if a subclass chose a style implementor that is not
        /// an ILoaderStyleImplementor.
        /// </summary>
        private ILoaderStyleImplementor LoaderStyleImp => (ILoaderStyleImplementor)StyleImplementor;
    }
}
