/*
 * Describes a castable item: its content, content type, media and stream kinds, title and custom
 * data.
 */
using System.Collections.Generic;

namespace Cyrodor.Chromecast.Model
{
	public interface IMediaData
	{
		string Content { get; }
		string ContentType { get; }
		MediaType MediaType { get; }
		StreamType StreamType { get; }
		string Title { get; set; }
		Dictionary<MetadataKey, string> CreateRawMetaData();

		string CustomData { get; set; }
	}
}
