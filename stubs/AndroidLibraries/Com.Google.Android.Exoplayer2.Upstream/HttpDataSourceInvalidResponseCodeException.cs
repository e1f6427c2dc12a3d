// Stand-in for ExoPlayer 2.1x HttpDataSource.InvalidResponseCodeException: the server answered
// with a status code outside 2xx.
namespace Com.Google.Android.Exoplayer2.Upstream
{
    public partial class HttpDataSourceInvalidResponseCodeException : HttpDataSourceHttpDataSourceException
    {
        public HttpDataSourceInvalidResponseCodeException(int responseCode, string responseMessage, DataSpec dataSpec)
            : base("Response code: " + responseCode, dataSpec)
        {
            ResponseCode = responseCode;
            ResponseMessage = responseMessage;
        }

        public int ResponseCode { get; }

        public string ResponseMessage { get; }
    }
}
