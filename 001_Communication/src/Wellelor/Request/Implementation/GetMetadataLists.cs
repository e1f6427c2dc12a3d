/*
 * Collects caller queries into a GetMetadataListsRequest, converting each QueryParam with
 * ToProtoQuery, and adds the session Token.
 */
using System.Collections.Generic;
using Communication.Wellelor.Request.Parameters;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetMetadataLists : BaseRequest
    {
        /// <summary>
        /// Optional: a null Queries sends no query entries. It is read only by GetData.
        /// </summary>
        public virtual IEnumerable<QueryParam> Queries { private get; set; }

        public override Exclusivity Exclusivity
        {
            get { return Request.Exclusivity.None; }
        }

        public override string Path
        {
            get { return "GetMetadataLists"; }
        }

        public override SequentialType SequentialType
        {
            get { return Request.SequentialType.NotSequential; }
        }

        public override ProtoBuf.IExtensible GetData()
        {
            var request = new GetMetadataListsRequest
            {
                session_token = Token
            };
            if (Queries != null)
            {
                // Queries keep their enumeration order, and one entry is added per item,
                // duplicates included.
                foreach (var query in Queries)
                {
                    request.query.Add(query.ToProtoQuery());
                }
            }
            return request;
        }
    }
}
