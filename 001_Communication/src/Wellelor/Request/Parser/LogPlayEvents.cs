/*
 * Ignores the play-events reply body entirely and returns a new empty DataModel on each call.
 */
using Communication.Wellelor.Model;
using System.IO;

namespace Communication.Wellelor.Request.Parser
{
    class LogPlayEvents : IParser
    {
        public DataModel Parse(Stream serializedProto)
        {
            return new DataModel();
        }
    }
}
