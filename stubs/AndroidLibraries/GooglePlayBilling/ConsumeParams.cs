// Stand-in for Play Billing Library 8 ConsumeParams (binding namespace GooglePlayBilling): the token of the purchase.
namespace GooglePlayBilling
{
    public partial class ConsumeParams : Java.Lang.Object
    {
        public string PurchaseToken { get; private set; }

        public static Builder NewBuilder() => new Builder();

        public partial class Builder : Java.Lang.Object
        {
            readonly ConsumeParams value = new ConsumeParams();

            public Builder SetPurchaseToken(string purchaseToken)
            {
                value.PurchaseToken = purchaseToken;
                return this;
            }

            public ConsumeParams Build() => value;
        }
    }
}
