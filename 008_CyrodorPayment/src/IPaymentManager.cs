using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Cyrodor.Payment
{
    /// <summary>
    /// The defined callback delegate for Async proccess of PaymentManager validation.
    /// </summary>
    /// <param name="product">Product validated.</param>
    /// <param name="signedData">Receipt of payment in base64 encoded.</param>
    /// <param name="signature">Optional. Signature of the receipt generated.</param>
    /// <returns></returns>
    public delegate Task<ValidationResult> ValidationDelegate(IProduct product, string signedData, string signature = null);
    /// <summary>
    /// Interface implements the contract for Cyrodor Payment Manager.
    /// </summary>
    public interface IPaymentManager : IDisposable
    {
        /// <summary>
        /// Async Validation
        /// Buys a product
        /// </summary>
        /// <param name="productToBuy">Selected product to by.</param>
        /// <param name="validationFunction">Validation Function</param>
        void BuyProduct(IProduct productToBuy, ValidationDelegate validationFunction);
        /// <summary>
        /// Event triggered when a purchase successfully finish.
        /// </summary>
        event Action<PaymentArgs> PurchaseCompletedEvent;
        /// <summary>
        /// Event triggered when a purchase process start.
        /// </summary>
        event Action PurchaseStartedEvent;
        /// <summary>
        /// Loads a list of product IDs
        /// </summary>
        /// <param name="productIds">List of product IDs to load.</param>
        /// <param name="isSubscriptions">If is subscription.</param>
        /// <returns>List of valid products.</returns>
        Task<RequestProductsResult> LoadProducts(IList<string> productIds, bool isSubscriptions);
        /// <summary>
        /// Re-validates the current receipts.
        /// </summary>
        /// <returns>True if completes successfully false otherwise.</returns>
        Task<Result<bool>> RefreshReceipt();
        /// <summary>
        /// Async Validation
        /// Restore all active subscriptions.
        /// </summary>
        /// <param name="validationFunction">Validation Function</param>
        void RestoreSubscription(ValidationDelegate validationFunction);
        /// <summary>
        /// Event triggered when a restore subscription finish.
        /// </summary>
        event Action<RestoreSubscriptionArgs> RestorePurchaseCompletedEvent;
        /// <summary>
        /// Force stop payment manager
        /// </summary>
        void StopPaymentManager();
        /// <summary>
        /// Clears last transaction detail
        /// </summary>
        void ClearTransactions();
    }
}
