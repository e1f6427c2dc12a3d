/*
 * Builds a PageCollection from the page-structure response, copying its label and then parsing
 * each GSection with one SectionParser into SectionList in response order.
 */
using com.cyrodor.wellelor;
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetPageStructureParser : ProtoParser<GetPageStructureResponse>
	{
		protected override DataModel Parse(GetPageStructureResponse response)
		{
			PageCollection model = new PageCollection()
			{
				Label = response.label
			};

			
			SectionParser sectionParser = new SectionParser();
			// A response with no sections leaves SectionList empty.
			foreach (GSection gSection in response.section)
			{
				Section channelSection = sectionParser.Parse(gSection);
				
				model.SectionList.Add(channelSection);
			}
			
			return model;
		}
	}
}
