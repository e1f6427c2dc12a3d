/*
 * Turns a GSectionItem proto into a SectionItem that keeps the proto's item type and at most one
 * parsed payload.
 */
namespace Communication.Wellelor.Model.Parser
{
	class SectionItemParser
	{
		public virtual SectionItem Parse(com.cyrodor.wellelor.api.proto.GSectionItem proto)
		{
			var sectionItem = new SectionItem { ItemType = proto.item_type, };

			// Channel, hero banner and link are checked in that order, so if several are set only
			// the first non-null one is parsed; if none is set, only ItemType is filled.
			if (proto.channel_item != null)
			{
				var channelItemParser = new Channel();
				sectionItem.Channel = channelItemParser.Parse(proto.channel_item);
			}
			else if (proto.hero_banner_item != null)
			{
				var heroBannerParser = new HeroBannerParser();
				sectionItem.HeroBanner = heroBannerParser.Parse(proto.hero_banner_item);
			}
			else if (proto.link_item != null)
			{
				var linkItemParser = new LinkItemParser();
				sectionItem.LinkItem = linkItemParser.Parse(proto.link_item);
			}

			return sectionItem;
		}
	}
}
