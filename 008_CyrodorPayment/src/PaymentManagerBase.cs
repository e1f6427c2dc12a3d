using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Cyrodor.Payment
{
    /// <summary>
    /// Payment manager.
    /// </summary>
    public abstract class PaymentManagerBase : IPaymentManager
    {
        /// <summary>
        /// Occurs when purchase was completing.
        /// </summary>
        public event Action<PaymentArgs> PurchaseCompletedEvent = p => { };

        /// <summary>
        /// Occurs when purchase was starting.
        /// </summary>
        public event Action PurchaseStartedEvent = () => { };

        /// <summary>
        /// Occurs when purchase was completing.
        /// </summary>
        public event Action<RestoreSubscriptionArgs> RestorePurchaseCompletedEvent = p => { };

        /// <summary>
        /// Refreshs the receipt.
        /// </summary>
        /// <returns>The receipt.</returns>
        public abstract Task<Result<bool>> RefreshReceipt();

        /// <summary>
        /// Stops the payment manager.
        /// </summary>
        public abstract void StopPaymentManager();

        /// <summary>
        /// Starts the payment manager.
        /// </summary>
        /// <returns>The payment manager.</returns>
        protected abstract Task<bool> StartPaymentManager();

        /// <summary>
        /// Buyproduct specific store.
        /// </summary>
        /// <returns>The product.</returns>
        /// <param name="productToBuy">Product to buy.</param>
        protected abstract void BuyProduct(IProduct productToBuy);

        /// <summary>
        /// Gets the products.
        /// </summary>
        /// <returns>The products.</returns>
        /// <param name="productIds">Product identifiers.</param>
        protected abstract Task<RequestProductsResult> GetNonSubsProducts(IList<string> productIds);

        /// <summary>
        /// Gets the products.
        /// </summary>
        /// <returns>The products.</returns>
        /// <param name="productIds">Product identifiers.</param>
        protected abstract Task<RequestProductsResult> GetSubsProducts(IList<string> productIds);

        /// <summary>
        /// Raises the dispose event.
        /// </summary>
        protected abstract void OnDispose();

        /// <summary>
        /// Restores the subscription.
        /// </summary>
        protected abstract void RestoreSubscription();

        /// <summary>
        /// Gets or sets the validation function.
        /// </summary>
        /// <value>The validation.</value>
        protected ValidationDelegate? ValidationFunction { get; set; }

        /// <summary>
        /// Buys the product specific implementation 
        /// </summary>
        /// <param name="product">Product.</param>
        /// <param name="validation">Validation.</param>
        public async void BuyProduct(IProduct product, ValidationDelegate validation)
        {
            // Connects again on every buy, because the Android manager builds a new client each
            // time.
            var connectResult = await Connect();
            if (!connectResult.IsConnected)
            {
                // Connection failures are reported through the event, not thrown, because this
                // method is async void.
                SendPurchaseCompletedEvent(new PaymentArgs(PaymentError.CantConnect, null, null, product?.ProductId)
                {
                    ErrorMessage = connectResult.ErrorMessage
                });

                return;
            }
            // Set only after a successful connect, so a failed buy keeps the previous validation
            // delegate.
            ValidationFunction = validation;

            BuyProduct(product);
        }

        /// <summary>
        /// Clear any pending transactions. By default does nothing.
        /// </summary>
        public virtual void ClearTransactions()
        {
        }

        /// <summary>
        /// Releases all resources used by this <see cref="Cyrodor.Payment.PaymentManagerBase"/> object.
        /// </summary>
        /// <remarks>Call <see cref="Dispose()"/> when you are finished using the <see cref="Cyrodor.Payment.PaymentManagerBase"/>. The
        /// <see cref="Dispose()"/> method leaves the <see cref="Cyrodor.Payment.PaymentManagerBase"/> in an unusable state. After
        /// calling <see cref="Dispose()"/>, you must release all references to the
        /// <see cref="Cyrodor.Payment.PaymentManagerBase"/> so the garbage collector can reclaim the memory that the
        /// <see cref="Cyrodor.Payment.PaymentManagerBase"/> was occupying.</remarks>
        public void Dispose()
        {
            // After this the events are null; the Send methods use ?. so later calls do nothing
            // instead of throwing.
            OnDispose();
            StopPaymentManager();
            ValidationFunction = null;
            PurchaseCompletedEvent = null;
            PurchaseStartedEvent = null;
            RestorePurchaseCompletedEvent = null;
        }

        /// <summary>
        /// Connect this instance.
        /// </summary>
        /// <returns>The connect.</returns>
        protected async Task<ConnectResult> Connect()
        {
            string message;
            try
            {
                // False gives the generic message; an exception gives its own message.
                if (await StartPaymentManager())
                    return new ConnectResult(true);
                message = "Can't connect to store";
            }
            catch (Exception e1)
            {
                message = e1.Message;
            }
            return new ConnectResult(message);
        }


        /// <summary>
        /// Sends the purchase completed event.
        /// </summary>
        /// <param name="args">Arguments.</param>
        protected void SendPurchaseCompletedEvent(PaymentArgs args)
        {
            PurchaseCompletedEvent?.Invoke(args);
        }

        /// <summary>
        /// Sends the purchase started event.
        /// </summary>
        protected void SendPurchaseStartedEvent()
        {
            PurchaseStartedEvent?.Invoke();
        }

        /// <summary>
        /// Send the restore purchase event.
        /// </summary>
        /// <param name="args">Arguments.</param>
        protected void SendRestorePurchaseCompletedEvent(RestoreSubscriptionArgs args)
        {
            RestorePurchaseCompletedEvent?.Invoke(args);
        }



        /// <summary>
        /// Loads the products.
        /// </summary>
        /// <param name="productIds">Product identifier.</param>
        public async Task<RequestProductsResult> LoadProducts(IList<string> productIds, bool isSubscriptions)
        {
            var connectRes = await Connect();
            if (!connectRes.IsConnected)
            {
                return new RequestProductsResult
                {
                    ErrorMessage = connectRes.ErrorMessage,
                    PaymentError = PaymentError.CantConnect
                };
            }

            try
            {
                // Store exceptions become ProductNotAvailable results, so callers only check
                // PaymentError.
                return isSubscriptions ? await GetSubsProducts(productIds) : await GetNonSubsProducts(productIds);
            }
            catch (Exception e)
            {
                return new RequestProductsResult { ErrorMessage = e.Message, PaymentError = PaymentError.ProductNotAvailable };
            }
        }

        /// <summary>
        /// Restores the subscription.
        /// </summary>
        /// <param name="validation">Validation.</param>
        public async void RestoreSubscription(ValidationDelegate validation)
        {
            // A restore without validation fails straight away, before any connection is tried.
            if (validation == null)
            {
                SendRestorePurchaseCompletedEvent(new RestoreSubscriptionArgs(RestoreCompletedType.Error, "No Validation Method"));
                return;
            }
            ConnectResult connectResult = await Connect();
            if (!connectResult.IsConnected)
            {
                SendRestorePurchaseCompletedEvent(new RestoreSubscriptionArgs(RestoreCompletedType.Error, connectResult.ErrorMessage));
                return;
            }
            ValidationFunction = validation;
            try
            {
                RestoreSubscription();
            }
            catch (Exception ex)
            {
                SendRestorePurchaseCompletedEvent(new RestoreSubscriptionArgs(RestoreCompletedType.Error, ex.Message));
                // The manager is stopped only when the restore throws.
                StopPaymentManager();
            }
        }
    }
}
