/*
 * Sends the session Token in a GetProfileListRequest. There are no other inputs, and the request
 * reports no exclusivity and no sequencing.
 */
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetProfileList : BaseRequest
    {
        public override Exclusivity Exclusivity
        {
            get { return Request.Exclusivity.None; }
        }

        public override string Path
        {
            get { return "GetProfileList"; }
        }

        public override SequentialType SequentialType
        {
            get { return Request.SequentialType.NotSequential; }
        }

        /// <summary>
        /// A fresh message per call keeps it in step with the current Token.
        /// </summary>
        public override ProtoBuf.IExtensible GetData()
        {
            var request = new GetProfileListRequest
            {
                session_token = Token
            };
            return request;
        }
    }
}
