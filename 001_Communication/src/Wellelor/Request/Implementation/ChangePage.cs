/*
 * Builds a GetPaginatedListPages request that moves through a paginated list. Callers add to
 * PaginationTokens and set Action before GetData runs. GetData converts Action through
 * ProtobufUtil and copies every token into the message.
 */
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;
using System;
using System.Collections.Generic;
namespace Communication.Wellelor.Request.Implementation
{
    class ChangePage : BaseRequest
    {
        public ChangePage()
        {
            // Created here because the property has no setter, so callers add to this list rather
            // than replace it, and GetData can loop without a null check.
            this.PaginationTokens = new List<string>();
        }

        public virtual IList<string> PaginationTokens { get; }

        public virtual ChangePageAction Action { private get; set; }

        public override Exclusivity Exclusivity
        {
            get
            {
                return Exclusivity.None;
            }
        }

        public override string Path
        {
            get
            {
                return "GetPaginatedListPages";
            }
        }

        public override SequentialType SequentialType
        {
            get
            {
                return SequentialType.NotSequential;
            }
        }

        public override IExtensible GetData()
        {
            var data = new GetPaginatedListPagesRequest
            {
                session_token = this.Token,
                action = ProtobufUtil.ToProtoPaginatedListPagesAction(this.Action)
            };
            // Tokens keep list order and duplicates are kept. An empty list yields a request with
            // no pagination tokens.
            foreach (var paginationToken in PaginationTokens)
            {
                data.pagination_token.Add(paginationToken);
            }
            return (data);
        }
    }
}
