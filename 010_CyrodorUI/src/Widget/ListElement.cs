/*
 * A list widget built on a shared UIElement base that talks to a platform implementor. Appearance
 * settings such as the separator, scroll bars and bounce go to the style implementor held by the
 * base class, cast to the list style type. Data, adapter, scrolling and invalidation go through a
 * list property implementor that the factory creates in every constructor. Disposing releases the
 * property implementor before the base class disposes the rest.
 */
using Cyrodor.UI.Factory;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Widget.Style;
using Cyrodor.UI.Widget.Style.Interface;
using Cyrodor.UI.Widget.Style.Interface.Implementor;
using System;
using System.Collections.Immutable;
using Color = Cyrodor.UI.Graphic.Color;

namespace Cyrodor.UI.Widget
{
    public class ListElement : UIElement, IListElement, IListStyle, IListProperty
    {
        /// <summary>
        /// A single shared default style, used by the parameterless constructor.
        /// </summary>
        public static ListElementStyle Style { get; } = new ListElementStyle();

        /// <summary>
        /// Made by the factory with this element as owner. Nulled on dispose, so the members that
        /// forward to it cannot be used after that.
        /// </summary>
        private IListPropertyImp listImp;

        public ListElement()
            : base(typeof(IListStyleImplementor), Style)
        {
            listImp = PropertyImplementorFactory.Instance.MakeProperty<IListPropertyImp>(this);
        }

        public ListElement(IUIElementStyleProxy style)
            : base(typeof(IListStyleImplementor), style)
        {
            listImp = PropertyImplementorFactory.Instance.MakeProperty<IListPropertyImp>(this);
        }

        public bool AddSeparator
        {
            get => ListStyleImp.AddSeparator;
            set => ListStyleImp.AddSeparator = value;
        }

        public bool BounceVertical
        {
            get => ListStyleImp.BounceVertical;
            set => ListStyleImp.BounceVertical = value;
        }

        public int FirstVisiblePosition
        {
            // Casts to IListProperty so the members forward through that interface's definitions.
            get => ((IListProperty)listImp).FirstVisiblePosition;
            set => ((IListProperty)listImp).FirstVisiblePosition = value;
        }

        public bool HideScrollBars
        {
            get => ListStyleImp.HideScrollBars;
            set => ListStyleImp.HideScrollBars= value;
        }

        public Action<ScrollState> OnScrollStateChanged
        {
            get => ((IListProperty)listImp).OnScrollStateChanged;
            set => ((IListProperty)listImp).OnScrollStateChanged = value;
        }

        public Color SeparatorColor
        {
            get => ListStyleImp.SeparatorColor;
            set => ListStyleImp.SeparatorColor = value;
        }

        /// <summary>
        /// The cast throws InvalidCastException if the implementor made for the style type chosen
        /// by a subclass does not implement IListStyleImplementor.
        /// </summary>
        private IListStyleImplementor ListStyleImp => (IListStyleImplementor)StyleImplementor;

        /// <summary>
        ///     this constructor provides ability for inheritance to chose different implementor via styleImpType;
        /// </summary>
        protected ListElement(Type styleImpType, IUIElementStyleProxy style)
            : base(styleImpType, style)
        {
            listImp = PropertyImplementorFactory.Instance.MakeProperty<IListPropertyImp>(this);
        }

        public void Invalidate()
        {
            ((IListProperty)listImp).Invalidate();
        }

        public void ScrollTo(int position, ScrollSnapPosition scrollSnapPosition, bool smooth)
        {
            ((IListProperty)listImp).ScrollTo(position, scrollSnapPosition, smooth);
        }

        /// <summary>
        /// The adapter is handed to the platform list, which asks it for counts and cell views.
        /// </summary>
        public void SetAdapter(IListAdapter adapter)
        {
            ((IListProperty)listImp).SetAdapter(adapter);
        }

        public void SetSeparatorInset(int leftInset, int rightInset)
        {
            ListStyleImp.SetSeparatorInset(leftInset, rightInset);
        }

        public void UpdateData(IImmutableList<ICellModel> value)
        {
            ((IListProperty)listImp).UpdateData(value);
        }

        /// <summary>
        /// The property implementor is disposed before base.Dispose runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                listImp?.Dispose();
                listImp = null;
            }

            base.Dispose(disposing);
        }
    }
}
