/*
 * Sends just the session Token in a GetSkipLimitConfigurationRequest; no other input exists.
 */
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetSkipLimitConfiguration : BaseRequest
    {
        public override Exclusivity Exclusivity
        {
            get { return Request.Exclusivity.None; }
        }

        public override string Path
        {
            get { return "GetSkipLimitConfiguration"; }
        }

        public override SequentialType SequentialType
        {
            get { return Request.SequentialType.NotSequential; }
        }

        /// <summary>
        /// A new message is built per call, so it carries the Token current at that moment.
        /// </summary>
        public override ProtoBuf.IExtensible GetData()
        {
            var request = new GetSkipLimitConfigurationRequest
            {
                session_token = Token
            };
            return request;
        }
    }
}
