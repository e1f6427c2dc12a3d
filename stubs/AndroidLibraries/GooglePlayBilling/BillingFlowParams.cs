// Stand-in for Play Billing Library 8 BillingFlowParams and its ProductDetailsParams (binding
// namespace GooglePlayBilling): the products and offers a purchase flow is launched for.
using System.Collections.Generic;

namespace GooglePlayBilling
{
    public partial class BillingFlowParams : Java.Lang.Object
    {
        public IList<ProductDetailsParams> ProductDetailsParamsList { get; private set; }

        public static Builder NewBuilder() => new Builder();

        public partial class Builder : Java.Lang.Object
        {
            readonly BillingFlowParams value = new BillingFlowParams();

            public Builder SetProductDetailsParamsList(IList<ProductDetailsParams> productDetailsParamsList)
            {
                value.ProductDetailsParamsList = productDetailsParamsList;
                return this;
            }

            /// <summary>
            /// Build checks nothing here, while the library throws when no product is given.
            /// </summary>
            public BillingFlowParams Build() => value;
        }

        public partial class ProductDetailsParams : Java.Lang.Object
        {
            public ProductDetails ProductDetails { get; private set; }

            public string OfferToken { get; private set; }

            public static Builder NewBuilder() => new Builder();

            public partial class Builder : Java.Lang.Object
            {
                readonly ProductDetailsParams value = new ProductDetailsParams();

                public Builder SetProductDetails(ProductDetails productDetails)
                {
                    value.ProductDetails = productDetails;
                    return this;
                }

                public Builder SetOfferToken(string offerToken)
                {
                    value.OfferToken = offerToken;
                    return this;
                }

                /// <summary>
                /// Nothing is checked here, while the library requires an offer token for a
                /// subscription product.
                /// </summary>
                public ProductDetailsParams Build() => value;
            }
        }
    }
}
