/*
 * Requests recommendations with the session Token and a paging parameter built from the caller's
 * option.
 */
using Communication.Wellelor.Request.Parameters;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetRecommendations : BaseRequest
    {
        public virtual PaginatedListOption Option { private get; set; }

        public override Exclusivity Exclusivity
        {
            get { return Request.Exclusivity.None; }
        }

        public override string Path
        {
            get { return "GetRecommendations"; }
        }

        public override SequentialType SequentialType
        {
            get { return Request.SequentialType.NotSequential; }
        }

        /// <summary>
        /// response_list_type is fixed to CHANNEL, so this class cannot ask for any other list
        /// type; only the paging option varies.
        /// </summary>
        public override ProtoBuf.IExtensible GetData()
        {
            var request = new GetRecommendationsRequest
            {
                session_token = Token,
                param = Option.ToProtoParam(),
                response_list_type = GRecommendationListType.Enum.CHANNEL
            };
            return request;
        }
    }
}
