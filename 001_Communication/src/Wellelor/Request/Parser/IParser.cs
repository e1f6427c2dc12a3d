/*
 * Parses a serialized response stream into a DataModel.
 */
using System.IO;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Request.Parser
{
	public interface IParser
	{
		DataModel Parse (Stream serializedProto);
	}
}
