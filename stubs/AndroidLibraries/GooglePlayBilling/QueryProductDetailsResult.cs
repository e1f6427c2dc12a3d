// Stand-in for Play Billing Library 8 QueryProductDetailsResult (binding namespace GooglePlayBilling): the details found.
using System.Collections.Generic;

namespace GooglePlayBilling
{
    public partial class QueryProductDetailsResult : Java.Lang.Object
    {
        public QueryProductDetailsResult(IList<ProductDetails> productDetailsList)
        {
            ProductDetailsList = productDetailsList;
        }

        public IList<ProductDetails> ProductDetailsList { get; }
    }
}
