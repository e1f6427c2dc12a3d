/*
 * Runs purchases, product queries and restores against a Google Play Billing `BillingManager`, and
 * reports every outcome through base-class events rather than return values. A purchase goes from
 * `BuyProduct` through `BuyProductAsync` to the store, then to `ValidatePurchaseWithServer`. That
 * method checks the receipt with the inherited `ValidationFunction` and consumes or acknowledges
 * the purchase only on `Success`. `RestoreSubscription` examines the last in-app purchase first,
 * then the last subscription, and ends by sending a restore-completed event. Every store-side
 * helper returns null on success or an error string on failure.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GooglePlayBilling;
using Cyrodor.UI;
using Cyrodor.UI.Logging;

namespace Cyrodor.Payment
{
	public class PaymentManager : PaymentManagerBase
	{
		/// <summary>
		/// Every store call goes through this client, which the constructor requires to be
		/// non-null.
		/// </summary>
		private readonly BillingManager billingManager;

		public PaymentManager(BillingManager billingManager)
		{
			this.billingManager = billingManager ?? throw new ArgumentNullException(nameof(billingManager));
		}

		/// <summary>
		/// Completes at once with true and never contacts the store.
		/// </summary>
		public override Task<Result<bool>> RefreshReceipt()
		{
			var tcs = new TaskCompletionSource<Result<bool>>();
			tcs.SetResult(new Result<bool>(true));
			return tcs.Task;
		}

		public override void StopPaymentManager()
		{
			billingManager.Disconnect();
		}

		/// <summary>
		/// Because this is async void, callers cannot await it and learn the result only from
		/// events. A null purchase means `BuyProductAsync` has already sent a completed event, so
		/// validation is skipped.
		/// </summary>
		protected override async void BuyProduct(IProduct productToBuy)
		{
			Logs.Info("BuyProduct:" + productToBuy?.ProductId, "payment");
			var purchase = await BuyProductAsync(productToBuy);
			if (purchase != null)
			{
				ValidatePurchaseWithServer(productToBuy, purchase);
			}
		}

		/// <summary>
		/// "inapp" asks Play Billing for one-time products, and `GetSubsProducts` passes "subs" for
		/// subscriptions.
		/// </summary>
		protected override async Task<RequestProductsResult> GetNonSubsProducts(IList<string> productIds)
		{
			return await billingManager.GetProducts(productIds, "inapp");
		}

		protected override async Task<RequestProductsResult> GetSubsProducts(IList<string> productIds)
		{
			return await billingManager.GetProducts(productIds, "subs");
		}

		protected override void OnDispose()
		{
		}

		protected override async void RestoreSubscription()
		{
			try
			{
				// The in-app purchase is handled first; the subscription check is reached only
				// when there is none or its receipt is incomplete or expired.
				var lastInAppPurchase = await billingManager.GetLastPurchase("inapp");

				if (lastInAppPurchase != null)
				{
					// No product is passed, because a restore works from the stored receipt alone.
					switch (await ValidationFunction(null, lastInAppPurchase.OriginalJson, lastInAppPurchase.Signature))
					{
						case ValidationResult.ReceiptIncomplete:
						case ValidationResult.ReceiptExpired:
							// `break` leaves only the switch, so after the in-app purchase is
							// consumed, the search goes on to subscriptions.
							await ConsumePurchase(lastInAppPurchase);
							break;
						case ValidationResult.Error:
							SendRestorePurchaseCompletedEvent(new RestoreSubscriptionArgs(RestoreCompletedType.Error, PaymentError.ValidationFailed + ": " + ValidationResult.Error));
							return;
						case ValidationResult.Success:
							// In-app purchases are consumed, and any error text from the consume
							// step becomes the restore error.
							var inAppErrorString = await ConsumePurchase(lastInAppPurchase);
							if (inAppErrorString == null)
							{
								SendRestorePurchaseCompletedEvent(new RestoreSubscriptionArgs(RestoreCompletedType.Success));
								return;
							}
							else
							{
								SendRestorePurchaseCompletedEvent(new RestoreSubscriptionArgs(RestoreCompletedType.Error, inAppErrorString));
								return;
							}

						default:
							throw new ArgumentOutOfRangeException();
					}
				}

				var lastSubPurchase = await billingManager.GetLastPurchase("subs");
				if (lastSubPurchase != null)
				{
					// Subscriptions are acknowledged rather than consumed, so they stay owned.
					switch (await ValidationFunction(null, lastSubPurchase.OriginalJson, lastSubPurchase.Signature))
					{
						// A lapsed or incomplete subscription is not treated as an error; it is
						// reported as `NothingToRestore`.
						case ValidationResult.ReceiptIncomplete:
						case ValidationResult.ReceiptExpired:
							SendRestorePurchaseCompletedEvent(new RestoreSubscriptionArgs(RestoreCompletedType.NothingToRestore));
							return;
						case ValidationResult.Error:
							SendRestorePurchaseCompletedEvent(new RestoreSubscriptionArgs(RestoreCompletedType.Error, PaymentError.ValidationFailed + ": " + ValidationResult.Error));
							return;
						case ValidationResult.Success:
							var subErrorString = await AcknowledgePurchase(lastSubPurchase);
							if (subErrorString == null)
							{
								SendRestorePurchaseCompletedEvent(new RestoreSubscriptionArgs(RestoreCompletedType.Success));
								return;
							}
							else
							{
								SendRestorePurchaseCompletedEvent(new RestoreSubscriptionArgs(RestoreCompletedType.Error, subErrorString));
								return;
							}

						default:
							throw new ArgumentOutOfRangeException();
					}
				}

				// Reached when neither purchase exists, or when the in-app receipt was incomplete
				// or expired and no subscription was found.
				SendRestorePurchaseCompletedEvent(new RestoreSubscriptionArgs(RestoreCompletedType.NothingToRestore));
			}
			catch (Exception exception)
			{
				// Turns any exception, including `ArgumentOutOfRangeException` from the switch
				// defaults, into an error event instead of letting it leave the async void method.
				SendRestorePurchaseCompletedEvent(new RestoreSubscriptionArgs(RestoreCompletedType.Error, exception.Message));
			}
		}

		protected override async Task<bool> StartPaymentManager()
		{
			try
			{
				// Yields `Connect`'s result; any exception is logged and the method falls through
				// to return false.
				return await this.billingManager.Connect();
			}
			catch (BillingException exception)
			{
				// The `BillingException` log line carries the billing error code as well as the
				// message.
				var message = string.IsNullOrEmpty(exception.Message) ? "" : " exception: " + exception.Message;
				Logs.Error("StartPaymentManager Failed: " + exception.Error + message, "payment");
			}
			catch (Exception exception)
			{
				var message = string.IsNullOrEmpty(exception.Message) ? "" : " exception: " + exception.Message;
				Logs.Error("StartPaymentManager Failed: " + exception.Message + message, "payment");
			}

			return false;
		}

		/// <summary>
		/// Tries consume first. A response code of 0 is success; any other code falls back to
		/// acknowledge, whose result (null or error text) is returned.
		/// </summary>
		private async Task<string> AcknowledgeOrConsumePurchase(Purchase purchase)
		{
			try
			{
				var consumeResult = await this.billingManager.ConsumePurchase(purchase);
				if (consumeResult.ResponseCode == 0)
				{
					return null;
				}
				else
				{
					var ackResult = await AcknowledgePurchase(purchase);
					if (ackResult == null)
					{
						return null;
					}
					else
					{
						return ackResult;
					}
				}
			}
			catch (Exception exception)
			{
				var error = "AcknowledgeOrConsume - Exception: " + exception.Message;
				Logs.Error(error, "payment");
				return error;
			}
		}

		private async Task<string> AcknowledgePurchase(Purchase purchase)
		{
			// A purchase that is already acknowledged counts as success without a store call.
			if (purchase.IsAcknowledged)
			{
				return null;
			}

			var ackResult = string.Empty;

			try
			{
				var result = await this.billingManager.AcknowledgePurchase(purchase);
				if (result.ResponseCode == 0)
				{
					return null;
				}
				else
				{
					// Every failure path overwrites the empty initial value, so a failed
					// acknowledgement never returns an empty string.
					ackResult = $"Acknowledge - failed with code: {result.ResponseCode}, {result.DebugMessage}";
					Logs.Error(ackResult, "payment");
				}
			}
			catch (Exception exception)
			{
				ackResult = "Acknowledge - Exception: " + exception.Message;
				Logs.Error(ackResult, "payment");
			}

			return ackResult;
		}

		/// <summary>
		/// Same null-or-error contract as `AcknowledgePurchase`, but with no pre-check; a consume
		/// is always attempted.
		/// </summary>
		private async Task<string> ConsumePurchase(Purchase purchase)
		{
			var consumeResult = string.Empty;

			try
			{
				var result = await this.billingManager.ConsumePurchase(purchase);
				if (result.ResponseCode == 0)
				{
					return null;
				}
				else
				{
					consumeResult = $"Consume - failed with code: {result.ResponseCode}, {result.DebugMessage}";
					Logs.Error(consumeResult, "payment");
				}
			}
			catch (Exception exception)
			{
				consumeResult = "Consume - Exception: " + exception.Message;
				Logs.Error(consumeResult, "payment");
			}

			return consumeResult;
		}

		private async Task<Purchase> BuyProductAsync(IProduct productToBuy)
		{
			// Sent before the store call. From here, each failure path below sends its own
			// completed event, while a success leaves completion to `ValidatePurchaseWithServer`.
			SendPurchaseStartedEvent();

			try
			{
				var purchase = await this.billingManager.Purchase(productToBuy.ProductId);
				Logs.Info("BuyProductAsync.BillingService result:" + purchase, "payment");

				// A null purchase from the store is reported as `AndroidStoreNotAvailable` and
				// still returned, so `BuyProduct` stops.
				if (purchase == null)
				{
					SendPurchaseCompletedEvent(new PaymentArgs(PaymentError.AndroidStoreNotAvailable, null, null, productToBuy.ProductId));
				}

				return purchase;
			}
			catch (BillingException exception)
			{
				// The billing error carried by the exception is forwarded as-is to listeners.
				SendPurchaseCompletedEvent(new PaymentArgs(exception.Error, null, null, productToBuy.ProductId));
			}
			catch (Exception)
			{
				SendPurchaseCompletedEvent(new PaymentArgs(PaymentError.Unknown, null, null, productToBuy.ProductId));
			}

			return null;
		}

		private async void ValidatePurchaseWithServer(IProduct product, Purchase purchase)
		{
			// The receipt JSON and signature go into every completion event below, so listeners
			// can inspect them whatever the outcome.
			var purchaseData = purchase.OriginalJson;
			var purchaseSign = purchase.Signature;

			ValidationResult validationResult;
			try
			{
				// A throwing validator is reported as `ValidationFailed`, the same as a
				// `ValidationResult.Error`.
				validationResult = await ValidationFunction(product, purchaseData, purchaseSign);
			}
			catch (Exception exception)
			{
				Logs.Error("Validation failed: " + exception.Message, "payment");
				SendPurchaseCompletedEvent(new PaymentArgs(PaymentError.ValidationFailed, purchaseData, purchaseSign, product.ProductId));
				return;
			}

			switch (validationResult)
			{
				case ValidationResult.ReceiptIncomplete:
					Logs.Error("ValidateAsync - ValidateReceipt failed: ReceiptIncomplete", "payment");
					SendPurchaseCompletedEvent(new PaymentArgs(PaymentError.ReceiptIncomplete, purchaseData, purchaseSign, product.ProductId));
					break;
				case ValidationResult.ReceiptExpired:
					Logs.Error("ValidateAsync - ValidateReceipt failed: Receipt Expired", "payment");
					SendPurchaseCompletedEvent(new PaymentArgs(PaymentError.ReceiptExpired, purchaseData, purchaseSign, product.ProductId));
					break;
				case ValidationResult.Error:
					Logs.Error("ValidateAsync - ValidateReceipt failed: Error", "payment");
					SendPurchaseCompletedEvent(new PaymentArgs(PaymentError.ValidationFailed, purchaseData, purchaseSign, product.ProductId));
					break;
				// Only a validated purchase is consumed or acknowledged in the store; the other
				// results report an error and leave the purchase untouched.
				case ValidationResult.Success:
					var error = await AcknowledgeOrConsumePurchase(purchase);
					if (error == null)
					{
						SendPurchaseCompletedEvent(new PaymentArgs(PaymentError.None, purchaseData, purchaseSign, product.ProductId));
					}
					else
					{
						// The helper's error text is attached through `ErrorMessage`, which the
						// constructor does not take.
						var paymentArgs = new PaymentArgs(PaymentError.AcknowledgeFailed, purchaseData, purchaseSign, product.ProductId)
						{
							ErrorMessage = error
						};
						SendPurchaseCompletedEvent(paymentArgs);
					}
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}
	}
}
