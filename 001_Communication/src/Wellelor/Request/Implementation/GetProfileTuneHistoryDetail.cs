/*
 * Requests the detail of one tune history event by its unique id, paged by the caller's option and
 * sent with the session Token.
 */
using Communication.Wellelor.Request.Parameters;

using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetProfileTuneHistoryDetail : BaseRequest
    {
        public virtual PaginatedListOption Option { private get; set; }

        /// <summary>
        /// Can be set from outside but is read only by GetData.
        /// </summary>
        public virtual string TuneEventDetailUniqueId { private get; set; }

        public override Exclusivity Exclusivity
        {
            get { return Request.Exclusivity.None; }
        }

        public override string Path
        {
            get { return "GetProfileTuneHistoryDetail"; }
        }

        public override SequentialType SequentialType
        {
            get { return Request.SequentialType.NotSequential; }
        }

        /// <summary>
        /// Option is converted with ToProtoParam at this call, and TuneEventDetailUniqueId is
        /// copied to tune_event_detail_uniqueId unchanged.
        /// </summary>
        public override ProtoBuf.IExtensible GetData()
        {
            var request = new GetProfileTuneHistoryDetailRequest
            {
                session_token = Token,
                param = Option.ToProtoParam(),
                tune_event_detail_uniqueId = TuneEventDetailUniqueId
            };
            return request;
        }
    }
}
