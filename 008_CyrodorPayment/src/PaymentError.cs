namespace Cyrodor.Payment
{
    /// <summary>
    /// Common errors returned by validation process
    /// </summary>
    public enum PaymentError
    {
        /// <summary>
        /// No error.
        /// </summary>
        None =0,
        /// <summary>
        /// Error unknown
        /// </summary>
        Unknown,
        /// <summary>
        /// No internet connection
        /// </summary>
        CantConnect,
        /// <summary>
        /// Response message
        /// </summary>
        ErrorMessage,
        /// <summary>
        /// Invalid client id or secret 
        /// </summary>
        ClientInvalid,
        /// <summary>
        /// User canceled the purchase
        /// </summary>
        PaymentCanceled,
        /// <summary>
        /// Invalid payment
        /// </summary>
        PaymentInvalid,
        /// <summary>
        /// No payment autorized
        /// </summary>
        PaymentNotAllowed,
        /// <summary>
        /// product not available
        /// </summary>
        ProductNotAvailable,
        /// <summary>
        /// Google Play Store not available.
        /// </summary>
        AndroidStoreNotAvailable,
        /// <summary>
        /// Payment problem in Google account.
        /// </summary>
        AndroidBillingAccountDisconnected,
        /// <summary>
        /// Apple Store not available
        /// </summary>
        IOSStoreNotAvailable,
        /// <summary>
        /// Cloud Service problem
        /// </summary>
        CloudServiceError,
        /// <summary>
        /// Subscription revoked. The user upgraded or downgraded in the store.
        /// </summary>
        Revoked,
        /// <summary>
        /// The product is already in the user's inventory.
        /// </summary>
        ProductAlreadyOwn,
        /// <summary>
        /// The amazon receipt not exist
        /// </summary>
        ReceiptNotFound,
        /// <summary>
        /// The amazon receipt deactivated because is expired.
        /// </summary>
        ReceiptExpired,
        /// <summary>
        /// The amazon receipt incomplete
        /// </summary>
        ReceiptIncomplete,
        /// <summary>
        /// Can't validate the purchase data
        /// </summary>
        ValidationFailed,
        /// <summary>
        /// For subscriptions. Can't acknowledge to finish the purchase
        /// </summary>
        AcknowledgeFailed,
    }
}
