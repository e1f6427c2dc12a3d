// Stand-in for android.content.Intent (the app's part): the component setter.
namespace Android.Content
{
    public partial class Intent
    {
        public Intent SetComponent(ComponentName component)
        {
            Component = component;
            return this;
        }
    }
}
