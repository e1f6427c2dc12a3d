/*
 * Adds child views to the native ViewGroup and gives each one the next value of a static counter
 * shared by all instances. The counter starts at 1, so added views get distinct IDs and none is 0,
 * the ID the constraint code uses for the parent.
 */
using Android.Views;
using Cyrodor.UI.Property.Interface;

namespace Cyrodor.UI.Property
{
    public class ContainerPropertyImp : ContainerPropertyBaseImp
    {
        #region Constructor

        public ContainerPropertyImp() : base() { }

        #endregion

        #region IContainerPropertyImp
        public override bool ClipsToBounds
        {
            get => NativeContainer.ClipChildren;
            set => NativeContainer.SetClipChildren(value);
        }
        #endregion

        #region Protected Methods

        protected override void AddToNativeContainer(INativeProperty element)
        {
            var view = (View)element.NativeElement;
            view.Id = _id;
            _id++;
            NativeContainer.AddView(view);

        }

        /// <summary>
        /// Throws InvalidCastException when the element's native object is not a ViewGroup.
        /// </summary>
        protected ViewGroup NativeContainer
        {
            get { return (ViewGroup)Element.NativeElement; }
        }
        #endregion

        #region Private Method and Parameters
        private static int _id = 1;
        #endregion
    }
}
