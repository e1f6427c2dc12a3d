// Stand-in for Android.Media.State: whether an AudioRecord could be initialised.
namespace Android.Media
{
    public enum State
    {
        Uninitialized = 0,
        Initialized = 1,
    }
}
