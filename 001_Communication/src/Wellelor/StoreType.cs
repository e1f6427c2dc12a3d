using Newtonsoft.Json;
using com.cyrodor.ExportApi.proto;

namespace Communication.Wellelor
{
	//matches with domain.userdata.thrift.clientTypes.StoreType
	public enum StoreType
	{
		/// <summary>
		/// Matches the server StoreType order.
		/// </summary>
		AppStore,
		PlayStore,
		Recurly
	}
}
