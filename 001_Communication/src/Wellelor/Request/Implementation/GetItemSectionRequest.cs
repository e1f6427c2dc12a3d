/*
 * Names one section on one page in a GetItemSectionRequest, with the session Token. The proto type
 * is fully qualified because this class has the same name.
 */
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetItemSectionRequest : BaseRequest
    {
        public virtual string PageID { private get; set; }

        public virtual string SectionID { private get; set; }

        public override Exclusivity Exclusivity
        {
            get { return Request.Exclusivity.None; }
        }

        public override string Path
        {
            get { return "GetItemSection"; }
        }

        public override SequentialType SequentialType
        {
            get { return Request.SequentialType.NotSequential; }
        }

        /// <summary>
        /// PageID and SectionID are copied as set, so one left unset is assigned as null.
        /// </summary>
        public override ProtoBuf.IExtensible GetData()
        {
            var request = new com.cyrodor.wellelor.api.proto.GetItemSectionRequest
            {
                session_token = Token,
                section_id = SectionID,
                page_id = PageID
            };

            return request;
        }
    }
}
