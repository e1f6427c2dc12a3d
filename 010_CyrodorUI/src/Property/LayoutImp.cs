/*
 * Base for layout implementors that apply size and gravity to an element's Android View; each
 * subclass, such as AbsoluteLayoutImp, decides how for its kind of parent.
 * ContainerPropertyBaseImp calls RemoveFromParent to detach a child's view.
 */
using Android.Views;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property
{
    /// <summary>
    /// Writes an element's size and gravity into the layout params its parent container gave its
    /// view.
    /// </summary>
    internal abstract class LayoutImp : ILayoutProperty
    {
        public IUIElement Element { get; set; }

        public bool UseAbsolutePositioning { get; set; }

        /// <summary>
        /// A direct cast, which throws when Element is null or its native object is not a View.
        /// </summary>
        protected View NativeView => (View)Element.NativeElement;

        public abstract void ComputeHeight(int height, float heightPercent, SizeMode heightMode);

        public abstract void ComputeHorizontalGravity(LayoutGravity horizontalLayoutGravity);

        public abstract void ComputeVerticalGravity(LayoutGravity verticalLayoutGravity);

        public abstract void ComputeWidth(int width, float widthPercent, SizeMode widthMode);

        /// <summary>
        /// Does nothing when the view has no parent or its parent is not a ViewGroup.
        /// </summary>
        public void RemoveFromParent()
        {
            (NativeView?.Parent as ViewGroup)?.RemoveView(NativeView);
        }

        public virtual void Dispose()
        {
            Element = null;
        }
    }
}
