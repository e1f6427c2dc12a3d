/*
 * Search match filters; GetSearchResult takes a list of them alongside SearchItemType values.
 */
namespace Communication.Wellelor
{
using System.Linq.Expressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
//Maps with domain.userdata.thrift.clientTypes.DataMatcherType
public enum SearchDataMatcherType
{
	None,
	ArtistWithVideo,
	ArtistWithStation,
	ArtistWithKaraoke,
	VibeChannel,
	StandardChannel
}
}
