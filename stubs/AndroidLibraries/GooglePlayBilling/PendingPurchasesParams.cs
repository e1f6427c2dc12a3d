// Stand-in for Play Billing Library 8 PendingPurchasesParams (binding namespace GooglePlayBilling).
namespace GooglePlayBilling
{
    public partial class PendingPurchasesParams : Java.Lang.Object
    {
        public bool OneTimeProductsEnabled { get; private set; }

        public static Builder NewBuilder() => new Builder();

        public partial class Builder : Java.Lang.Object
        {
            readonly PendingPurchasesParams value = new PendingPurchasesParams();

            public Builder EnableOneTimeProducts()
            {
                value.OneTimeProductsEnabled = true;
                return this;
            }

            /// <summary>
            /// This Build never throws, unlike Play Billing's, which throws unless one-time
            /// products were enabled.
            /// </summary>
            public PendingPurchasesParams Build() => value;
        }
    }
}
