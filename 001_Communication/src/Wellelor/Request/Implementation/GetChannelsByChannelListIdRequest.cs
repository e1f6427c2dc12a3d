/*
 * Asks for the channels of one channel list by its id, always for the first page, with the page
 * size taken from the caller's paging option. The proto type is fully qualified because this class
 * has the same name.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Request.Parameters;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetChannelsByChannelListIdRequest : BaseRequest
    {
        public virtual string ID { private get; set; }

        public virtual PaginatedListOption PaginatedListOption { private get; set; }

        public override Exclusivity Exclusivity
        {
            get { return Request.Exclusivity.None; }
        }

        public override string Path
        {
            get { return "GetChannelsByChannelListId"; }
        }

        public override SequentialType SequentialType
        {
            get { return Request.SequentialType.NotSequential; }
        }

        /// <summary>
        /// PaginatedListOption must be set before this runs: PageSize is read directly, and a null
        /// reference throws. For example, PageSize 25 yields page_index 0 and page_size 25.
        /// </summary>
        public override ProtoBuf.IExtensible GetData()
        {
            var request = new com.cyrodor.wellelor.api.proto.GetChannelsByChannelListIdRequest
            {
                session_token = Token,
                unique_channel_list_id = ID,
                pagination_params = new GPaginationParams
                {
                    page_index = 0,
                    page_size = PaginatedListOption.PageSize
                }
            };
            return request;
        }
    }
}
