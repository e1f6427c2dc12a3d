namespace Cyrodor.Payment
{
    /// <summary>
    /// Final validation result.
    /// </summary>
    public enum ValidationResult
    {
        /// <summary>
        /// The purchase data incomplete. Validation will continue.
        /// </summary>
        ReceiptIncomplete,
        /// <summary>
        /// Product is no longer available, the validation will continue.
        /// </summary>
        ReceiptExpired,
        /// <summary>
        /// Different error has ocurred in the validation process, this will stop the validation.
        /// </summary>
        Error,
        /// <summary>
        /// Product restored / validated success
        /// </summary>
        Success
    }
}
