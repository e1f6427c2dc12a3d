// Stand-in for Play Billing Library 8 QueryProductDetailsParams and its Product (binding
// namespace GooglePlayBilling): the product ids and types asked for.
using System.Collections.Generic;

namespace GooglePlayBilling
{
    public partial class QueryProductDetailsParams : Java.Lang.Object
    {
        public IList<Product> ProductList { get; private set; }

        public static Builder NewBuilder() => new Builder();

        public partial class Builder : Java.Lang.Object
        {
            readonly QueryProductDetailsParams value = new QueryProductDetailsParams();

            public Builder SetProductList(IList<Product> productList)
            {
                value.ProductList = productList;
                return this;
            }

            /// <summary>
            /// Nothing is checked here, while the library throws on an empty product list.
            /// </summary>
            public QueryProductDetailsParams Build() => value;
        }

        public partial class Product : Java.Lang.Object
        {
            public string ProductId { get; private set; }

            public string ProductType { get; private set; }

            public static Builder NewBuilder() => new Builder();

            public partial class Builder : Java.Lang.Object
            {
                readonly Product value = new Product();

                public Builder SetProductId(string productId)
                {
                    value.ProductId = productId;
                    return this;
                }

                public Builder SetProductType(string productType)
                {
                    value.ProductType = productType;
                    return this;
                }

                /// <summary>
                /// The library throws when the id or type is unset; here either may stay null.
                /// </summary>
                public Product Build() => value;
            }
        }
    }
}
