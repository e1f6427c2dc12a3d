/*
 * Converts the item-section response into a SectionItemList: each section item is parsed by one
 * SectionItemParser and appended, then the truncation flag is copied.
 */
using com.cyrodor.wellelor;
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetItemSectionParser : ProtoParser<GetItemSectionResponse>
	{
		protected override DataModel Parse(GetItemSectionResponse response)
		{
			SectionItemList model = new SectionItemList();
			SectionItemParser sectionItemParser = new SectionItemParser();

			foreach (GSectionItem gitemsection in response.section_item)
			{
				SectionItem channelSectionItem = sectionItemParser.Parse(gitemsection);
				
				model.SectionItems.Add(channelSectionItem);
			}
			
			// The flag is copied as is from the response; the number of parsed items plays no part
			// in setting it.
			model.ItemsTruncated = response.items_truncated;
			
			return model;
		}
	}
}
