// Stand-in for Play Billing Library 8 AcknowledgePurchaseParams (binding namespace GooglePlayBilling): the token of the purchase.
namespace GooglePlayBilling
{
    public partial class AcknowledgePurchaseParams : Java.Lang.Object
    {
        public string PurchaseToken { get; private set; }

        public static Builder NewBuilder() => new Builder();

        public partial class Builder : Java.Lang.Object
        {
            readonly AcknowledgePurchaseParams value = new AcknowledgePurchaseParams();

            public Builder SetPurchaseToken(string purchaseToken)
            {
                value.PurchaseToken = purchaseToken;
                return this;
            }

            public AcknowledgePurchaseParams Build() => value;
        }
    }
}
