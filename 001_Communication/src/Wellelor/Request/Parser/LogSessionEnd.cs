/*
 * Session-end reply parser: the stream is left unread and an empty DataModel is returned.
 */
using Communication.Wellelor.Model;
using System.IO;

namespace Communication.Wellelor.Request.Parser
{
    class LogSessionEnd : IParser
    {
        public DataModel Parse(Stream serializedProto)
        {
            return new DataModel();
        }
    }
}
