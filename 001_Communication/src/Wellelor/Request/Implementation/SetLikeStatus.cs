/*
 * Builds the request that sets the like status of an item, in the Setlike sequence with no
 * exclusivity.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Request.Parameters;

namespace Communication.Wellelor.Request.Implementation
{
    internal class SetLikeStatus : BaseRequest
    {
        #region Properties

        public override Exclusivity Exclusivity
        {
            get { return Exclusivity.None; }
        }

        public override string Path
        {
            get { return "SetLikeStatus"; }
        }

        public override SequentialType SequentialType
        {
            get { return SequentialType.Setlike; }
        }

        public virtual string ChannelId { private get; set; }

        public virtual string Id { private get; set; }

        public virtual bool IsPlaying { private get; set; }

        public virtual LikeableType LikeableType { private get; set; }

        public virtual LikeStatus LikeStatus { private get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Converts the like status and likeable type through ProtobufUtil, passes the playing
        /// flag, and always asks for the affected channels back.
        /// </summary>
        public override global::ProtoBuf.IExtensible GetData()
        {
            var request = new SetLikeStatusRequest
                {
                    id = Id,
                    like_status = ProtobufUtil.ToProtoLikeStatus(LikeStatus),
                    likeable_type = ProtobufUtil.ToProtoLikeableType(LikeableType),
                    session_token = Token,
                    is_playing = IsPlaying,
                    return_affected_channels = true
                };

            // The channel id is sent only when non-empty, and a null or empty ChannelId leaves the
            // field unset.
            if (!string.IsNullOrEmpty(ChannelId))
            {
                request.channel_id = ChannelId;
            }

            // Always asks for bio and like status and feedback data, whatever the caller set.
            request.data_option.Add(GDataOption.Enum.BIO);
            request.data_option.Add(GDataOption.Enum.LIKE_STATUS_AND_FEEDBACK);

            return request;
        }

        #endregion
    }
}
