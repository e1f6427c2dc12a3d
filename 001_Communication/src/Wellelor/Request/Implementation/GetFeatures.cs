/*
 * Sends the session Token alone in a GetFeaturesRequest. GetFeaturesWithoutSession is the variant
 * that sends no token and reports that it is not session dependant.
 */
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetFeatures : BaseRequest
    {
        public override Exclusivity Exclusivity
        {
            get { return Request.Exclusivity.None; }
        }

        public override string Path
        {
            get { return "GetFeatures"; }
        }

        public override SequentialType SequentialType
        {
            get { return Request.SequentialType.NotSequential; }
        }

        /// <summary>
        /// No input exists beyond Token, so every call yields an equivalent message for the same
        /// token.
        /// </summary>
        public override ProtoBuf.IExtensible GetData()
        {
            var request = new GetFeaturesRequest
            {
                session_token = Token
            };
            return request;
        }
    }
}
