/*
 * Carries a purchase outcome to listeners: an error code plus product id, purchase data and
 * signature, any of which may be null; ErrorMessage can be set after construction.
 */
using System;

namespace Cyrodor.Payment
{
    public class PaymentArgs : EventArgs
    {
        public PaymentError PaymentError { get; }

        public string ProductId { get; }

        public string PurchaseData { get; }

        public string PurchaseSign { get; }

        public string? ErrorMessage { get; set; }

        public PaymentArgs(PaymentError error, string? purchaseData, string? purchaseSign, string? productId)
        {
            PaymentError = error;
            PurchaseData = purchaseData;
            PurchaseSign = purchaseSign;
            ProductId = productId;
        }
    }
}
