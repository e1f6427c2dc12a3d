// Stand-in for AndroidX MediaRouteSelector and its Builder: which routes a button offers.
using System.Collections.Generic;

namespace AndroidX.MediaRouter.Media
{
    public partial class MediaRouteSelector : Java.Lang.Object
    {
        public IList<string> ControlCategories { get; } = new List<string>();

        public partial class Builder : Java.Lang.Object
        {
            readonly MediaRouteSelector selector = new MediaRouteSelector();

            public Builder AddControlCategory(string category) { selector.ControlCategories.Add(category); return this; }
            public MediaRouteSelector Build() => selector;
        }
    }
}
