using System;

namespace Cyrodor.Payment
{
	/// <summary>
	/// Billing exception.
	/// </summary>
	public class BillingException : Exception
    {
		/// <summary>
		/// Gets the error.
		/// </summary>
		/// <value>The error.</value>
		public PaymentError Error { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BillingException" /> class.
        /// </summary>
        /// <param name="result">Result.</param>
        /// <param name="message">Message.</param>
        public BillingException(PaymentError result, string message) : base(message) { Error = result; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BillingException" /> class.
        /// </summary>
        /// <param name="result">Result.</param>
        public BillingException(PaymentError result) { Error = result; }

        /// <summary>
        /// Gets the error code.
        /// </summary>
        /// <returns>The error code.</returns>
        /// <param name="billingResponseCode">Billing response code.</param>
        public static BillingException GetErrorCode(int billingResponseCode)
        {
            //https://developer.android.com/google/play/billing/billing_reference.html
            if (billingResponseCode == 0) // BillingResponse.Ok
                return null;
            // Several store codes share one app error, so callers cannot tell them apart from the
            // error alone.
            if (billingResponseCode == 3) //BillingResponse.BillingUnavailable
                return new BillingException(PaymentError.AndroidStoreNotAvailable); 
            if (billingResponseCode == 5) //BillingResponse.DeveloperError
                return new BillingException(PaymentError.Unknown); 
            if (billingResponseCode == 6) //BillingResponse.Error
                return new BillingException(PaymentError.Unknown); 
            if (billingResponseCode == -2) //BillingResponse.FeatureNotSupported
                return new BillingException(PaymentError.ClientInvalid); 
            if (billingResponseCode == 7) //BillingResponse.ItemAlreadyOwned
                return new BillingException(PaymentError.ProductAlreadyOwn); 
            if (billingResponseCode == 8) //BillingResponse.ItemNotOwned
                return new BillingException(PaymentError.PaymentInvalid); 
            if (billingResponseCode == 4) //BillingResponse.ItemUnavailable
                return new BillingException(PaymentError.ProductNotAvailable);
            // Disconnected, timeout and service-unavailable all map to the same disconnected
            // error, so callers can treat them alike.
            if (billingResponseCode == -1) //BillingResponse.ServiceDisconnected
                return new BillingException(PaymentError.AndroidBillingAccountDisconnected);
			if (billingResponseCode == -3) //BillingResponse.ServiceTimeout
				return new BillingException(PaymentError.AndroidBillingAccountDisconnected);
            if (billingResponseCode == 2) //BillingResponse.ServiceUnavailable
                return new BillingException(PaymentError.AndroidBillingAccountDisconnected);
            // A user cancel comes back as an exception like any other failure; callers must check
            // for PaymentCanceled to tell it apart.
            if(billingResponseCode == 1) //User canceled
                return new BillingException(PaymentError.PaymentCanceled);
            
            // Any code not listed, including new store codes, falls back to Unknown instead of
            // returning null, so only Ok means success.
            return new BillingException(PaymentError.Unknown);
        }
    }
}
