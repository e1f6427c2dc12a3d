/*
 * Reports store availability by copying the response's is_available flag into a new
 * StoreAvailability model.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetStoreAvailability : ProtoParser<GetStoreAvailabilityResponse>
	{
		protected override DataModel Parse(GetStoreAvailabilityResponse response)
		{
			return new StoreAvailability
			{
				IsAvailable = response.is_available
			};
		}
	}
}
