/*
 * Extends media data with an artist, an optional release date and a subtitle.
 */
using System;

namespace Cyrodor.Chromecast.Model
{
	public interface IGenericMediaData : IMediaData
	{
		string Artist { get; set; }
		DateTime? ReleaseDate { get; set; }
		string Subtitle { get; set; }
	}
}
