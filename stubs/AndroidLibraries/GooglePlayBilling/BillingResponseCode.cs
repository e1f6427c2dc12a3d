// Stand-in for Play Billing Library 8 BillingClient.BillingResponseCode (binding namespace GooglePlayBilling): the response codes.
namespace GooglePlayBilling
{
    public static partial class BillingResponseCode
    {
        public const int ServiceTimeout = -3;
        public const int FeatureNotSupported = -2;
        public const int ServiceDisconnected = -1;
        public const int Ok = 0;
        public const int UserCancelled = 1;
        public const int ServiceUnavailable = 2;
        public const int BillingUnavailable = 3;
        public const int ItemUnavailable = 4;
        public const int DeveloperError = 5;
        public const int Error = 6;
        public const int ItemAlreadyOwned = 7;
        /// <summary>
        /// The library's NetworkError code (12) has no constant here.
        /// </summary>
        public const int ItemNotOwned = 8;
    }
}
