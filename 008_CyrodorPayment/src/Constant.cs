namespace Cyrodor.Payment
{
    /// <summary>
    /// Constants for Cyrodor Payment
    /// </summary>
    public static class Constant
    {
        /// <summary>
        /// The log channel used for payment manager logging.
        /// </summary>
        public const string PAYMENT_LOG_CHANNEL = "payment";
    }
}
