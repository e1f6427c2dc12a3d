using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using com.cyrodor.wellelor.api.proto;
using System.Collections.Generic;

namespace Communication.Wellelor.Request.Parser
{
	/// <summary>
	/// Each genre in the reply becomes one Genre model, in server order.
	/// </summary>
	internal class GetGenres : ProtoParser<GetGenresResponse>
	{
		protected override DataModel Parse(GetGenresResponse response)
		{
			List<GGenre> gGenre = response.genre;

			GenreCollection model = new GenreCollection();
			ICollection<Genre> genres = model.Genres;
			Genre parser = new Genre();
			foreach (GGenre g in gGenre)
				genres.Add(parser.Parse(g));

			return model;
		}
	}
}
