// Stand-in for FFImageLoading.Work.IScheduledWork.
namespace FFImageLoading.Work
{
    public partial interface IScheduledWork
    {
        bool IsCancelled { get; }
        bool IsCompleted { get; }
        void Cancel();
    }
}
