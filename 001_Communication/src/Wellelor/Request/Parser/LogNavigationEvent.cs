/*
 * Parser for a reply with no payload to read: the stream is ignored and an empty DataModel is
 * returned.
 */
using Communication.Wellelor.Model;
using System.IO;

namespace Communication.Wellelor.Request.Parser
{
    class LogNavigationEvent : IParser
    {
        public DataModel Parse(Stream serializedProto)
        {
            return new DataModel();
        }
    }
}
