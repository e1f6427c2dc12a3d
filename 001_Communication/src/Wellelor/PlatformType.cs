/*
 * Client platform kinds, with integer values set implicitly by position. Iphone is 0, Chromecast
 * is 20 and KaraokeApi is 27, so inserting a member shifts every later value.
 */
using System.Linq.Expressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Communication.Wellelor
{
//Matches domain.userdata.thrift.clientTypes
public enum PlatformType
{
	Iphone,
	Ipad,
	Android,
	AndroidTablet,
	Web,
	Mediaroom,
	DreamGallery,
	WellelorWebsite,
	MusicWebsites,
	Metrological,
	Arris,
	Espial,
	SmartTvDemo,
	PseudoGenerator,
	Sonos,
	Watermark,
	Tivo,
	Embed,
	SmcUsb,
	Adth,
	Chromecast,
	FuturePlatform1,// don't replace
	FuturePlatform2,
	FuturePlatform3,
	Teo,
	WebBusiness,
	Osecloud,
	KaraokeApi
}
}
