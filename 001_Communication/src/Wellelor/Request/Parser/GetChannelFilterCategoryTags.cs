/*
 * Turns the category-tags response into a ChannelFilterCategoryCollection: the can-select-more
 * flag is copied first, then each category is parsed and appended in response order.
 */
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using com.cyrodor.wellelor.api.proto;
using com.cyrodor.wellelor;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetChannelFilterCategoryTags : ProtoParser<GetCategoryTagsResponse>
	{
		protected override DataModel Parse(GetCategoryTagsResponse response)
		{
			ChannelFilterCategoryCollection model =
				new ChannelFilterCategoryCollection()
			{
				CanSelectMoreTag = response.can_select_more_tag
			};
			
			// One ChannelFilterCategory parser is reused for every category in the loop.
			Model.Parser.ChannelFilterCategory vibeCategoryParser = new Model.Parser.ChannelFilterCategory();
			foreach (GVibeCategory category in response.category)
			{
				model.ChannelFilterCategories.Add(vibeCategoryParser.Parse(category));
			}

			return model;
		}
	}
}
