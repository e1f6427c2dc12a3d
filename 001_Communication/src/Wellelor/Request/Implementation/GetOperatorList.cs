/*
 * Requests the list of operators for a language and platform, with optional data options and no
 * session token. IsSessionDependant reports false.
 */
using System.Collections.Generic;
using System.Linq;

using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetOperatorList : BaseRequest
    {
        /// <summary>
        /// Read only inside GetData. Its Select is lazy, so the sequence is enumerated there.
        /// </summary>
        public virtual IEnumerable<DataOption> DataOptions { private get; set; }

        public virtual string Language { private get; set; }

        public virtual PlatformType Platform { private get; set; }

        public override Exclusivity Exclusivity
        {
            get { return Request.Exclusivity.None; }
        }

        public override bool IsSessionDependant
        {
            get { return false; }
        }

        public override string Path
        {
            get { return "GetOperatorList"; }
        }

        public override SequentialType SequentialType
        {
            get { return Request.SequentialType.NotSequential; }
        }

        /// <summary>
        /// Same shape as GetOperator without operator_id: language_code is copied as set, platform
        /// goes through ToProtoPlatform, and a null DataOptions adds nothing.
        /// </summary>
        public override ProtoBuf.IExtensible GetData()
        {
            var request = new GetOperatorListRequest
            {
                language_code = Language,
                platform = Platform.ToProtoPlatform()
            };
            if (DataOptions != null)
            {
                request.data_option.AddRange(DataOptions.Select(value => value.ToProtoDataOption()));
            }
            return request;
        }
    }
}
