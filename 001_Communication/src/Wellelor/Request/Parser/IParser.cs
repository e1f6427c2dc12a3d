using System.IO;
using Communication.Wellelor.Model;
using com.cyrodor.ExportApi.proto;

namespace Communication.Wellelor.Request.Parser
{
	/// <summary>
	/// Turns a serialized protobuf response stream into a DataModel.
	/// </summary>
	public interface IParser
	{
		DataModel Parse (Stream serializedProto);
	}
}
