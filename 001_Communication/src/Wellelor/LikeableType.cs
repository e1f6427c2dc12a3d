/*
 * Kinds of item that SetLikeStatus and GetFavorites work with.
 */
namespace Communication.Wellelor
{
	public enum LikeableType
	{
		Artist,
		Channel,
		Track,
		Concert,
		Karaoke,
	}
}
