/*
 * Requests the structure of one page by id, with the session Token. The proto type is fully
 * qualified because this class has the same name.
 */
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetPageStructureRequest : BaseRequest
    {
        public virtual string PageID { private get; set; }

        public override Exclusivity Exclusivity
        {
            get { return Request.Exclusivity.None; }
        }

        public override string Path
        {
            get { return "GetPageStructure"; }
        }

        public override SequentialType SequentialType
        {
            get { return Request.SequentialType.NotSequential; }
        }

        /// <summary>
        /// PageID is passed unchanged; if it was never set, page_id is assigned as null.
        /// </summary>
        public override ProtoBuf.IExtensible GetData()
        {
            var request = new com.cyrodor.wellelor.api.proto.GetPageStructureRequest
            {
                session_token = Token,
                page_id = PageID
            };

            return request;
        }
    }
}
