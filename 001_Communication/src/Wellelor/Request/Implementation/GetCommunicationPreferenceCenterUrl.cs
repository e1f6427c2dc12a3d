/*
 * Puts the caller's back URL and the session Token into a
 * GetCommunicationPreferenceCenterUrlRequest.
 */
using Communication.Wellelor.Request.Parameters;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetCommunicationPreferenceCenterUrl : BaseRequest
    {
        /// <summary>
        /// Passed to back_url unchanged; GetData neither validates nor encodes it.
        /// </summary>
        public virtual string BackUrl { private get; set; }

        public override Exclusivity Exclusivity
        {
            get { return Request.Exclusivity.None; }
        }

        public override string Path
        {
            get { return "GetCommunicationPreferenceCenterUrl"; }
        }

        public override SequentialType SequentialType
        {
            get { return Request.SequentialType.NotSequential; }
        }

        /// <summary>
        /// A new message is built on each call, so repeated calls reflect the current Token and
        /// BackUrl.
        /// </summary>
        public override ProtoBuf.IExtensible GetData()
        {
            var request = new GetCommunicationPreferenceCenterUrlRequest
            {
                session_token = Token,
                back_url = BackUrl
            };
            return request;
        }
    }
}
