/*
 * Builds a GetChannelsByGenreRequest from a genre id, optional data options and the inherited
 * session Token.
 */
using System.Collections.Generic;
using System.Linq;

using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetChannelsByGenre : BaseRequest
    {
        public virtual IEnumerable<DataOption> DataOptions { private get; set; }

        /// <summary>
        /// Copied to genre_id as it is; GetData does no check for null or empty.
        /// </summary>
        public virtual string GenreId { private get; set; }

        public override Exclusivity Exclusivity
        {
            get { return Request.Exclusivity.None; }
        }

        public override string Path
        {
            get { return "GetChannelsByGenre"; }
        }

        public override SequentialType SequentialType
        {
            get { return Request.SequentialType.NotSequential; }
        }

        public override ProtoBuf.IExtensible GetData()
        {
            var request = new GetChannelsByGenreRequest
            {
                session_token = Token,
                genre_id = GenreId
            };
            // A null DataOptions means no data_option entries; otherwise each option is converted
            // in its enumeration order.
            if (DataOptions != null)
            {
                request.data_option.AddRange(DataOptions.Select(value => value.ToProtoDataOption()));
            }
            return request;
        }
    }
}
