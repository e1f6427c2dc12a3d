// Stand-in for Android.Media.RecordState: whether an AudioRecord is recording.
namespace Android.Media
{
    public enum RecordState
    {
        Stopped = 1,
        Recording = 3,
    }
}
