/*
 * Extends media data with movie fields: a nullable release date, a studio and a subtitle.
 */
using System;

namespace Cyrodor.Chromecast.Model
{
	public interface IMovieMediaData : IMediaData
	{
		DateTime? ReleaseDate { get; set; }
		string Studio { get; set; }
		string  Subtitle { get; set; }
	}
}
