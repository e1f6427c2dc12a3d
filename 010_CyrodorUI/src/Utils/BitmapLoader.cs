using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Android.Content.Res;
using Android.Graphics;
using FFImageLoading.Drawables;

namespace Cyrodor.UI.Utils
{
    /// <summary>
    /// Downloads and decodes images by URL. Cancel drops every load still in flight.
    /// </summary>
    public class BitmapLoader
    {
        private static readonly HttpClient Client = new HttpClient();
        private CancellationTokenSource cancellation = new CancellationTokenSource();

        /// <summary>
        /// Null when the answer is no image; throws when the download fails or is cancelled.
        /// </summary>
        public async Task<SelfDisposingBitmapDrawable> LoadURL(string url)
        {
            byte[] data = await Client.GetByteArrayAsync(url, cancellation.Token).ConfigureAwait(false);
            Bitmap bitmap = BitmapFactory.DecodeByteArray(data, 0, data.Length);
            return bitmap == null ? null : new SelfDisposingBitmapDrawable(Resources.System, bitmap);
        }

        public void Cancel()
        {
            CancellationTokenSource previous = Interlocked.Exchange(ref cancellation, new CancellationTokenSource());
            previous.Cancel();
            previous.Dispose();
        }
    }
}
