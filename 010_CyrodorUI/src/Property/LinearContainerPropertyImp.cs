/*
 * Applies the platform-neutral stack settings to the Android LinearLayout that is the native
 * container. Orientation and gravity are translated into Android enums and flags. A size relation
 * turns a child into a weighted entry with zero size along the stack. Gravity reads Orientation at
 * the moment it is set, so changing Orientation afterwards does not recompute the gravity flags.
 */
using Android.Views;
using Android.Widget;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Widget;
using Orientation = Cyrodor.UI.Property.Interface.Orientation;

namespace Cyrodor.UI.Property
{
    /// <summary>
    /// A stack (PercentLinearLayout). Elements in a size relation share the space the others
    /// leave along the stack, in equal parts.
    /// </summary>
    public class LinearContainerPropertyImp : ContainerPropertyImp, ILinearContainerPropertyImp
    {
        /// <summary>
        /// Kept because the Gravity getter returns the last value assigned and never reads the
        /// native flags back.
        /// </summary>
        private Gravity gravity;

        public Distribution Distribution { get; set; }

        public Gravity Gravity
        {
            get => gravity;
            set
            {
                gravity = value;
                var along = Orientation == Orientation.Vertical;
                // Start maps to Top or Left, Center to the centered flag of the stack's axis, and
                // any other value to Bottom or Right.
                NativeLayout.SetGravity(value == Gravity.Start ? (along ? GravityFlags.Top : GravityFlags.Left)
                    : value == Gravity.Center ? (along ? GravityFlags.CenterVertical : GravityFlags.CenterHorizontal)
                    : (along ? GravityFlags.Bottom : GravityFlags.Right));
            }
        }

        public Orientation Orientation
        {
            get => NativeLayout.Orientation == Android.Widget.Orientation.Vertical ? Orientation.Vertical : Orientation.Horizontal;
            set => NativeLayout.Orientation = value == Orientation.Vertical ? Android.Widget.Orientation.Vertical : Android.Widget.Orientation.Horizontal;
        }

        public void AddSizeRelation(SizeConstraint sizeConstraint)
        {
            var view = (View)sizeConstraint.Element.NativeElement;
            if (view.LayoutParameters is LinearLayout.LayoutParams lp)
            {
                // Weight 1 with a zero size along the stack makes LinearLayout give this child an
                // equal share of the leftover space. Children whose params are not LinearLayout
                // params are left untouched.
                lp.Weight = 1f;
                if (Orientation == Orientation.Vertical)
                    lp.Height = 0;
                else
                    lp.Width = 0;
                // Reassigned so the view requests a new layout with the changed params.
                view.LayoutParameters = lp;
            }
        }

        private LinearLayout NativeLayout => (LinearLayout)NativeContainer;
    }
}
