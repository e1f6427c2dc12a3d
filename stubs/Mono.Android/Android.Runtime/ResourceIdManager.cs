// Stand-in for Android.Runtime.ResourceIdManager, which the Resource designers call from their static
// constructors to fix up library resource ids. Here the ids are final as written: nothing to update.
namespace Android.Runtime
{
    public static partial class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
