// Stand-in for the Cast framework CastOptions and its Builder.
namespace Android.Gms.Cast.Framework
{
    public partial class CastOptions : Java.Lang.Object
    {
        public string ReceiverApplicationId { get; private set; }
        public bool StopReceiverApplicationWhenEndingSession { get; private set; }

        public partial class Builder : Java.Lang.Object
        {
            readonly CastOptions options = new CastOptions();

            public Builder SetReceiverApplicationId(string applicationId) { options.ReceiverApplicationId = applicationId; return this; }
            public Builder SetStopReceiverApplicationWhenEndingSession(bool stop) { options.StopReceiverApplicationWhenEndingSession = stop; return this; }
            /// <summary>
            /// Each call returns the same object, unlike the library's builder, which makes a new
            /// one.
            /// </summary>
            public CastOptions Build() => options;
        }
    }
}
