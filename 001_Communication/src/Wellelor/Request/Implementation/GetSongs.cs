/*
 * Builds a GetSongsRequest for the "GetSongs" call from the session Token, a list of song ids and
 * optional data options.
 */
using System.Collections.Generic;
using System.Linq;
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetSongs : BaseRequest
    {
        public GetSongs()
        {
            SongList = new List<string>();
        }

        /// <summary>
        /// Get-only and created in the constructor, so callers add ids to this list instead of
        /// replacing it; an empty list sends no song_id entries.
        /// </summary>
        public virtual IList<string> SongList { get; }

        public virtual IEnumerable<DataOption> DataOptions { private get; set; }

        public override Exclusivity Exclusivity { get { return Exclusivity.None; } }

        public override string Path { get { return "GetSongs"; } }

        public override SequentialType SequentialType { get { return SequentialType.NotSequential; } }

        public override IExtensible GetData()
        {
            var request = new GetSongsRequest
            {
                session_token = Token
            };

            // Ids are copied in list order, and duplicates are sent as given.
            request.song_id.AddRange(SongList);

            if (DataOptions != null)
            {
                request.data_option.AddRange(DataOptions.Select(value => ProtobufUtil.ToProtoDataOption(value)));
            }

            return request;
        }
    }
}
