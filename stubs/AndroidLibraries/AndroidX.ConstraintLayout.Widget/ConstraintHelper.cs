// Stand-in for AndroidX.ConstraintLayout.Widget.ConstraintHelper: the ids of the views it refers to.
using Android.Content;
using Android.Views;

namespace AndroidX.ConstraintLayout.Widget
{
    public abstract partial class ConstraintHelper : View
    {
        protected ConstraintHelper(Context context) : base(context) { }

        public int[] GetReferencedIds() => referencedIds;

        public void SetReferencedIds(int[] ids) => referencedIds = ids;

        private int[] referencedIds = new int[0];
    }
}
