/*
 * Builds a CarouselImageItemList from the carousel response, with one image item per carousel
 * entry, in response order.
 */
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetCarouselItemsParser : ProtoParser<GetCarouselItemsResponse>
	{
		protected override DataModel Parse(GetCarouselItemsResponse response)
		{

			CarouselImageItemParser parser = new CarouselImageItemParser();

			
			
			CarouselImageItemList carouselImageItemList = new CarouselImageItemList();
			foreach (GCarouselItem channellist in response.carousel_items)
			{
				// Only the carousel_image part of each entry is parsed; the entry's other fields
				// are not read.
				carouselImageItemList.CarouselImageItems.Add(parser.Parse(channellist.carousel_image));
			}

			return carouselImageItemList;
		}
	}
}
