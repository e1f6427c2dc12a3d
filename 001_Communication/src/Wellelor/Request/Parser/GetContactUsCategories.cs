/*
 * Builds a ContactUsCategoryCollection from the response's category list, converting each entry
 * with one reused ContactUsCategory parser and appending it to the model's Categories collection
 * in order.
 */
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using com.cyrodor.wellelor.api.proto;
using System.Collections.Generic;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetContactUsCategories : ProtoParser<GetContactUsCategoriesResponse>
	{
		protected override DataModel Parse(GetContactUsCategoriesResponse response)
		{
			List<GContactUsCategory> gContactUsCategories = response.category;

			ContactUsCategoryCollection model = new ContactUsCategoryCollection();
			ICollection<Model.ContactUsCategory> categories = model.Categories;
			Model.Parser.ContactUsCategory parser = new Model.Parser.ContactUsCategory();
			// An empty category list gives an empty collection.
			foreach (GContactUsCategory gContactUsCategory in gContactUsCategories)
				categories.Add(parser.Parse(gContactUsCategory));

			return model;
		}
	}
}
