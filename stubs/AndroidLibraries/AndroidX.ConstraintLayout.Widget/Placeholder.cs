// Stand-in for AndroidX.ConstraintLayout.Widget.Placeholder.
using Android.Content;
using Android.Views;

namespace AndroidX.ConstraintLayout.Widget
{
    public partial class Placeholder : View
    {
        public Placeholder(Context context) : base(context) { }
    }
}
