/*
 * Sort keys: alphabetical, date added, popularity or natural order.
 */
using Newtonsoft.Json;

namespace Communication.Wellelor
{
	public enum SortCriteria
	{
		Alphabetical,
		DateAdded,
		Popularity,
		NaturalOrder
	}
}
