/*
 * Holds currency, price and optional intro pricing, which FillProto turns into the request's
 * GPaymentInfo.
 */
using Communication.Wellelor.Request;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parameters
{
    public class PaymentInfoParameter
    {
        public string Currency { get; set; }

        public IntroPriceInfoParameter IntroPriceInfo { get; set; }

        public float Price { get; set; }
    }
}
