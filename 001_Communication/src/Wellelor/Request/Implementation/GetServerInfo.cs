/*
 * Sends an empty GetServerInfoRequest. It reads no Token and reports IsSessionDependant as false,
 * so nothing on the instance shapes the message.
 */
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetServerInfo : BaseRequest
    {
        public override Exclusivity Exclusivity
        {
            get { return Request.Exclusivity.None; }
        }

        public override bool IsSessionDependant
        {
            get { return false; }
        }

        public override string Path
        {
            get { return "GetServerInfo"; }
        }

        public override SequentialType SequentialType
        {
            get { return Request.SequentialType.NotSequential; }
        }

        /// <summary>
        /// Each call returns a new message with no fields set.
        /// </summary>
        public override ProtoBuf.IExtensible GetData()
        {
            var request = new GetServerInfoRequest();
            return request;
        }
    }
}
