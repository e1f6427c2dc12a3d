/*
 * Builds a Section model by copying the GSection proto's fields one to one, and derives
 * SectionType from the same item type string.
 */
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Model.Parser
{
	class SectionParser
	{
		public virtual Section Parse(GSection proto)
		{
			return new Section
			{
				SectionID = proto.section_id,
				Label = proto.label,
				UrlLink = proto.url_link,
				ItemType = proto.item_type,
				LinkLabel = proto.link_label,
				IsForceAlwaysVisible = proto.is_force_always_visible,
				IsForceAlwaysInvisible = proto.is_force_always_invisible,
				IsRefreshable = proto.is_refresheable,
				IsScrollable = proto.is_scrollable,
				SectionType = GetSectionType(proto.item_type)
			};
		}

		/// <summary>
		/// Exact, case-sensitive match on the item type string; any other value, including null,
		/// falls to default, e.g. "link_item" gives SectionType.Unknown.
		/// </summary>
		static SectionType GetSectionType(string itemType)
		{
			switch (itemType)
			{
				case "HERO_BANNER_ITEM":
					return SectionType.HeroBanner;

				case "CHANNEL_ITEM":
					return SectionType.Channel;

				case "LINK_ITEM":
					return SectionType.Link;

				default:
					return SectionType.Unknown;
			}
		}
	}
}
