using System.Threading;
using System.Threading.Tasks;
using FFImageLoading;
using FFImageLoading.Drawables;

namespace Cyrodor.UI.Utils
{
    /// <summary>
    /// Loads images by URL through the image service. Cancel makes the loads in flight end cancelled.
    /// </summary>
    public class BitmapLoader
    {
        private CancellationTokenSource cancellation = new CancellationTokenSource();

        public async Task<SelfDisposingBitmapDrawable> LoadURL(string url)
        {
            var token = cancellation.Token;
            var drawable = await ImageService.Instance.LoadUrl(url).AsBitmapDrawableAsync();
            token.ThrowIfCancellationRequested();
            return drawable;
        }

        public void Cancel()
        {
            cancellation.Cancel();
            cancellation = new CancellationTokenSource();
        }
    }
}
