using Newtonsoft.Json;
using com.cyrodor.ExportApi.proto;
using domain.userdata.thrift.clientTypes;
using jsonSerializable;

namespace Communication.Wellelor
{
	/// <summary>
	/// The sort key for paginated lists.
	/// </summary>
	public enum SortCriteria
	{
		Alphabetical,
		DateAdded,
		Popularity,
		NaturalOrder
	}
}
