/*
 * Base for typed response parsers. The public Parse deserializes the stream into TResponse with
 * protobuf-net, logs the response's text form, and then calls the subclass's typed Parse.
 */
using Communication.Wellelor.Model;
using ProtoBuf;
using Cyrodor.UI.Logging;
using System.IO;

namespace Communication.Wellelor.Request.Parser
{
    abstract class ProtoParser<TResponse> : IParser
        where TResponse : IExtensible
    {
        public DataModel Parse(Stream serializedProto)
        {
            var response = Serializer.Deserialize<TResponse>(serializedProto);
            Logs.Info(ProtobufUtilImpl.ToStringFormat(response), "wellelor_communication");
            return Parse(response);
        }

        protected abstract DataModel Parse(TResponse response);
    }
}
