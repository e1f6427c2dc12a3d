/*
 * Outcome of a product query; being a struct, its default value has a null list and message and
 * the default PaymentError.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Cyrodor.Payment
{
    /// <summary>
    /// Request products result.
    /// </summary>
    public struct RequestProductsResult
    {
        public string? ErrorMessage { get; set; }

        public PaymentError PaymentError { get; set; }

        public IEnumerable<IProduct>? ProductList { get; set; }
    }
}
