/*
 * Like state of an item; Unsetted is the default zero value.
 */
namespace Communication.Wellelor
{
	public enum LikeStatus
	{
		Unsetted,
		Unspecified,
		Liked,
		Banned,
	}
}
