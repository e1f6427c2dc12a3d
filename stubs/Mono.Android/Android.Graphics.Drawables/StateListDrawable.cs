// Stand-in for Android.Graphics.Drawables.StateListDrawable: the (state set, drawable) entries in order.
using System.Collections.Generic;

namespace Android.Graphics.Drawables
{
    public partial class StateListDrawable : Drawable
    {
        public List<KeyValuePair<int[], Drawable>> States { get; } = new List<KeyValuePair<int[], Drawable>>();

        public void AddState(int[] stateSet, Drawable drawable) => States.Add(new KeyValuePair<int[], Drawable>(stateSet, drawable));
    }
}
