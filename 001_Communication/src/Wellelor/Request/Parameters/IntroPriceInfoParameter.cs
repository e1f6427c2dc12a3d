/*
 * Holds an intro price and its cycle count, which FillProto copies into GIntroPriceInfo.
 */
using Communication.Wellelor.Request;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parameters
{
    public class IntroPriceInfoParameter
    {
        public float IntroPrice { get; set; }

        public int IntroPriceCycles { get; set; }
    }
}
