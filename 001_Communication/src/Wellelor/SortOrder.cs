/*
 * Sort direction; Ascending is the default zero value.
 */
namespace Communication.Wellelor
{
	public enum SortOrder
	{
		Ascending,
		Descending
	}
}
