/*
 * Collects store purchase data and writes it into a CreateStoreSubscriptionRequest. FillProto
 * picks the store block by Platform: IOS gets app store parameters with purchase data only, and
 * Android gets play store parameters with purchase data and signature. It then adds the payment
 * and Appsflyer blocks only when their parameter objects are set.
 */
using System;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parameters
{
    public class StoreSubscriptionParameter
    {
        public AppsflyerParameter AppsflyerParameter { get; set; }

        public PaymentInfoParameter PaymentInfoParameter { get; set; }

        public Platform Platform { get; set; }

        public string PurchaseData { get; set; }

        /// <summary>
        /// Only the Android branch uses this. It is ignored when Platform is IOS.
        /// </summary>
        public string Signature { get; set; }

        public void FillProto(ref CreateStoreSubscriptionRequest proto)
        {
            switch (Platform)
            {
                case Platform.IOS:
                    proto.app_store_parameters = new GAppStoreParameters()
                    {
                        purchase_data = PurchaseData
                    };
                    break;
                case Platform.Android:
                    proto.play_store_parameters = new GPlayStoreParameters()
                    {
                        purchase_data = PurchaseData,
                        signature = Signature
                    };
                    break;
                // Any other platform throws before any field is set, so the message is left
                // unchanged.
                default:
                    throw new ArgumentException("Platform " + Platform + " not supported in StoreSubscriptionParameter");
            }
            // Payment info is optional. When it is present, intro pricing is added only if
            // IntroPriceInfo is also set.
            if (PaymentInfoParameter != null)
            {
                proto.payment_info = new GPaymentInfo()
                {
                    currency = PaymentInfoParameter.Currency,
                    price = PaymentInfoParameter.Price,
                };
                if (PaymentInfoParameter.IntroPriceInfo != null)
                {
                    // The intro period is fixed at duration 1 with unit WEEK, and only the price
                    // and cycle count come from the caller. For example, IntroPriceCycles 4 yields
                    // four cycles, each of one week.
                    proto.payment_info.intro_price_info = new GIntroPriceInfo()
                    {
                        intro_price = PaymentInfoParameter.IntroPriceInfo.IntroPrice,
                        duration_amount = 1,
                        duration_unit = GTimeUnit.Enum.WEEK,
                        intro_price_cycles = PaymentInfoParameter.IntroPriceInfo.IntroPriceCycles
                    };
                }
            }
            // This block is optional too. The three ids are copied as given, with no checks.
            if (AppsflyerParameter != null)
            {
                proto.appsflyer_parameters = new GAppsflyerParameters()
                {
                    advertising_id = AppsflyerParameter.AdvertisingId,
                    appsflyer_id = AppsflyerParameter.AppsflyerId,
                    vendor_id = AppsflyerParameter.VendorId
                };
            }
        }
    }
}
