/*
 * Purchase stores; GetStoreAccount takes one to fetch its account.
 */
using Newtonsoft.Json;

namespace Communication.Wellelor
{
	//matches with domain.userdata.thrift.clientTypes.StoreType
	public enum StoreType
	{
		AppStore,
		PlayStore,
		Recurly
	}
}
