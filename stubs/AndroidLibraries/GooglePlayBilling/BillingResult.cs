// Stand-in for Play Billing Library 8 BillingResult (binding namespace GooglePlayBilling): a response code and its debug message.
namespace GooglePlayBilling
{
    public partial class BillingResult : Java.Lang.Object
    {
        public BillingResult(int responseCode, string debugMessage = "")
        {
            ResponseCode = responseCode;
            DebugMessage = debugMessage;
        }

        public int ResponseCode { get; }

        public string DebugMessage { get; }
    }
}
