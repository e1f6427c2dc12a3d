/*
 * Builds a GetFavoritesRequest from a channel id, a like status, a paging option and a list of
 * likeable types, plus the session Token. It is the only request here that reports
 * SequentialType.Setlike instead of NotSequential.
 */
using System.Collections.Generic;
using Communication.Wellelor.Request.Parameters;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetFavorites : BaseRequest
    {
        public GetFavorites()
        {
            // The list is created once and exposed get-only, so callers add to it instead of
            // assigning a new one.
            LikeableTypes = new List<LikeableType>();
        }

        public virtual IList<LikeableType> LikeableTypes { get; }

        public virtual string ChannelId { private get; set; }

        public virtual LikeStatus LikeStatus { private get; set; }

        public virtual PaginatedListOption Option { private get; set; }

        public override Exclusivity Exclusivity
        {
            get { return Request.Exclusivity.None; }
        }

        public override string Path
        {
            get { return "GetFavorites"; }
        }

        public override SequentialType SequentialType
        {
            get { return Request.SequentialType.Setlike; }
        }

        public override ProtoBuf.IExtensible GetData()
        {
            var request = new GetFavoritesRequest
            {
                session_token = Token,
                channel_id = ChannelId,
                like_status = LikeStatus.ToProtoLikeStatus(),
                param = Option.ToProtoParam()
            };
            // Likeable types are converted one by one in list order. An empty list leaves
            // likeable_type empty, and duplicates are sent as given.
            foreach (var likeableType in LikeableTypes)
            {
                request.likeable_type.Add(likeableType.ToProtoLikeableType());
            }
            return request;
        }
    }
}
