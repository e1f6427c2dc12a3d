// Stand-in for Play Billing Library 8 QueryPurchasesParams (binding namespace GooglePlayBilling): the product type asked for.
namespace GooglePlayBilling
{
    public partial class QueryPurchasesParams : Java.Lang.Object
    {
        public string ProductType { get; private set; }

        public static Builder NewBuilder() => new Builder();

        public partial class Builder : Java.Lang.Object
        {
            readonly QueryPurchasesParams value = new QueryPurchasesParams();

            public Builder SetProductType(string productType)
            {
                value.ProductType = productType;
                return this;
            }

            public QueryPurchasesParams Build() => value;
        }
    }
}
