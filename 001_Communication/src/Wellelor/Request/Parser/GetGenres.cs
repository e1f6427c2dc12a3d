/*
 * Builds a GenreCollection from the genres response, converting each GGenre with one reused Genre
 * parser and adding it to the model's Genres collection in response order.
 */
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using com.cyrodor.wellelor.api.proto;
using System.Collections.Generic;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetGenres : ProtoParser<GetGenresResponse>
	{
		protected override DataModel Parse(GetGenresResponse response)
		{
			List<GGenre> gGenre = response.genre;

			GenreCollection model = new GenreCollection();
			ICollection<Model.Genre> genres = model.Genres;
			Model.Parser.Genre parser = new Model.Parser.Genre();
			foreach (GGenre g in gGenre)
				genres.Add(parser.Parse(g));

			return model;
		}
	}
}
