/*
 * Kinds of page section, from providers and banners to ads, plus Unknown.
 */
using Newtonsoft.Json;

namespace Communication.Wellelor.Model
{
	public enum SectionType
	{
		Provider,
		HeroBanner,
		Channel,
		Link,
		Ad,
		Unknown
	}
}
