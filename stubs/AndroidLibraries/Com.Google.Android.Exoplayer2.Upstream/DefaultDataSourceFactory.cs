// Stand-in for ExoPlayer 2.1x DefaultDataSourceFactory: its data sources read http(s) URIs over
// HTTP, asset:/// URIs from the app's Assets folder beside it, and anything else as a local file path.
using System;
using System.IO;
using System.Net.Http;

namespace Com.Google.Android.Exoplayer2.Upstream
{
    public partial class DefaultDataSourceFactory : Java.Lang.Object, IDataSourceFactory
    {
        static readonly HttpClient http = new HttpClient();
        readonly string userAgent;

        public DefaultDataSourceFactory(global::Android.Content.Context context, string userAgent)
        {
            this.userAgent = userAgent;
        }

        public IDataSource CreateDataSource() => new DefaultDataSource(userAgent);

        sealed class DefaultDataSource : Java.Lang.Object, IDataSource
        {
            readonly string userAgent;
            System.IO.Stream stream;

            public DefaultDataSource(string userAgent) { this.userAgent = userAgent; }

            /// <summary>
            /// Always opens from the start and returns the whole length; the library seeks to the
            /// DataSpec's position and honours its length.
            /// </summary>
            public long Open(DataSpec dataSpec)
            {
                var uri = dataSpec.Uri.ToString();
                if (dataSpec.Uri.Scheme == "http" || dataSpec.Uri.Scheme == "https")
                {
                    HttpResponseMessage response;
                    try
                    {
                        var request = new HttpRequestMessage(HttpMethod.Get, uri);
                        request.Headers.TryAddWithoutValidation("User-Agent", userAgent);
                        response = http.Send(request);
                    }
                    catch (Exception e) when (e is HttpRequestException || e is System.Threading.Tasks.TaskCanceledException)
                    {
                        throw new HttpDataSourceHttpDataSourceException("Unable to connect: " + e.Message, dataSpec);
                    }
                    if (!response.IsSuccessStatusCode)
                        throw new HttpDataSourceInvalidResponseCodeException((int)response.StatusCode, response.ReasonPhrase, dataSpec);
                    stream = response.Content.ReadAsStream();
                    return response.Content.Headers.ContentLength ?? -1;
                }
                var path = uri.StartsWith("file://") ? new Uri(uri).LocalPath
                    : uri.StartsWith("asset:///") ? Path.Combine(AppContext.BaseDirectory, "Assets", uri.Substring(9)) : uri;
                if (!File.Exists(path))
                    throw new Java.IO.IOException("File not found: " + path);
                stream = File.OpenRead(path);
                return stream.Length;
            }

            public int Read(byte[] buffer, int offset, int readLength)
            {
                var read = stream.Read(buffer, offset, readLength);
                return read == 0 ? -1 : read;
            }

            public void Close()
            {
                stream?.Dispose();
                stream = null;
            }
        }
    }
}
