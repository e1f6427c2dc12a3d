/*
 * Builds a LogPlayEventsRequest for the "LogPlayEvents" call. The request, already holding the
 * session Token, is handed to each IPlayLogEvent in turn so that each event adds its own data.
 */
using System.Collections.Generic;
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;
using ProtoBuf;

namespace Communication.Wellelor.Request.Implementation
{
    internal class LogPlayEvents : BaseRequest
    {
        public virtual IEnumerable<IPlayLogEvent> PlayLogEvents { private get; set; }

        public override Exclusivity Exclusivity { get { return Exclusivity.None; } }

        public override string Path { get { return "LogPlayEvents"; } }

        public override SequentialType SequentialType { get { return SequentialType.NotSequential; } }

        public override IExtensible GetData()
        {
            var request = new LogPlayEventsRequest
            {
                session_token = Token
            };

            // Events are applied in enumeration order; an empty sequence leaves a request with
            // only the token.
            foreach (var playLogEvent in PlayLogEvents)
            {
                playLogEvent.AddToProto(request);
            }

            return request;
        }
    }
}
