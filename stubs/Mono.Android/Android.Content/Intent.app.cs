// Stand-in for android.content.Intent (the app's part): the component setter and long extras.
namespace Android.Content
{
    public partial class Intent
    {
        public Intent SetComponent(ComponentName component)
        {
            Component = component;
            return this;
        }

        public long GetLongExtra(string name, long defaultValue) => Extras.TryGetValue(name, out object value) && value is long l ? l : defaultValue;
    }
}
