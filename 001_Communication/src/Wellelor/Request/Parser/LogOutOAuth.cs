/*
 * Logout reply parser that never reads the stream and returns a fresh, empty DataModel.
 */
using Communication.Wellelor.Model;
using System.IO;

namespace Communication.Wellelor.Request.Parser
{
    class LogoutOAuth : IParser
    {
        public DataModel Parse(Stream serializedProto)
        {
            return new DataModel();
        }
    }
}
