/*
 * Sends only the session Token in a GetContactUsCategoriesRequest. There are no other inputs, and
 * exclusivity and sequencing stay at None and NotSequential.
 */
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetContactUsCategories : BaseRequest
    {
        public override Exclusivity Exclusivity
        {
            get { return Request.Exclusivity.None; }
        }

        public override string Path
        {
            get { return "GetContactUsCategories"; }
        }

        public override SequentialType SequentialType
        {
            get { return Request.SequentialType.NotSequential; }
        }

        /// <summary>
        /// Each call allocates a fresh message rather than reusing one.
        /// </summary>
        public override ProtoBuf.IExtensible GetData()
        {
            var request = new GetContactUsCategoriesRequest
            {
                session_token = Token
            };
            return request;
        }
    }
}
