/*
 * Common base for media descriptions: content, content type and stream type are fixed at
 * construction, while title and custom data stay settable. Subclasses supply the media type and
 * build their metadata map.
 */
using System.Collections.Generic;

namespace Cyrodor.Chromecast.Model
{
    public abstract class BaseMediaData : IMediaData
    {
        public abstract MediaType MediaType { get; }

        public abstract Dictionary<MetadataKey, string> CreateRawMetaData();

        public string Content { get; }
        public string ContentType { get; }
        public StreamType StreamType { get; }

        public string Title { get; set; }
        public string CustomData { get; set; }

        protected BaseMediaData(string content, string contentType, StreamType streamType)
        {
            Content = content;
            ContentType = contentType;
            StreamType = streamType;
        }
    }
}
