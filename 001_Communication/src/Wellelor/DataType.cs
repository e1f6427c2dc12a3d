/*
 * Lists the kinds of content data, from artist to recommendation.
 */
namespace Communication.Wellelor
{
    public enum DataType
    {
        Artist,

        Album,

        Track,

        Channel,

        ChannelFilterTag,

        Video,

        Related,

        Recommendation
    }
}
