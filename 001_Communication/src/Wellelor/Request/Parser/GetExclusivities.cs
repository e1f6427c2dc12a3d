/*
 * Converts the exclusivities response into an ExclusivitiesCollection, parsing each GExclusivity
 * with one reused Exclusivities parser.
 */
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using com.cyrodor.wellelor.api.proto;
using System.Collections.Generic;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetExclusivities : ProtoParser<GetExclusivitiesResponse>
	{
		protected override DataModel Parse(GetExclusivitiesResponse response)
		{
			List<GExclusivity> gExclusivityList = response.exclusivities;

			ExclusivitiesCollection model = new ExclusivitiesCollection();
			// Despite its name, this local holds the model's exclusivities collection, and each
			// parsed item is appended to it in response order.
			ICollection<Model.Exclusivities> genres = model.ExclusivitiesCol;
			Model.Parser.Exclusivities parser = new Model.Parser.Exclusivities();
			foreach (GExclusivity gExclusivity in gExclusivityList)
				genres.Add(parser.Parse(gExclusivity));

			return model;
		}
	}
}
