// Stand-in for Play services Status (Android.Gms.Common.Apis.Statuses): a status code, 0 is success.
namespace Android.Gms.Common.Apis
{
    public partial class Statuses : Java.Lang.Object, IResult
    {
        public Statuses(int statusCode) { StatusCode = statusCode; }

        public int StatusCode { get; }

        public bool IsSuccess => StatusCode == 0;

        public Statuses Status => this;
    }
}
