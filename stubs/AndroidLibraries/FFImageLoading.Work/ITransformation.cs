// Stand-in for FFImageLoading.Work.ITransformation.
namespace FFImageLoading.Work
{
    public partial interface ITransformation
    {
        string Key { get; }
    }
}
