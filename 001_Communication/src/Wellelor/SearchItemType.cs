/*
 * Kinds of search result item, passed as a list to GetSearchResult.
 */
using Newtonsoft.Json;

namespace Communication.Wellelor
{
	public enum SearchItemType
	{
		Video,
		Track,
		Artist,
		Concert,
		Channel,
		ChannelFilterTag,
		MetaChannel
	}
}
