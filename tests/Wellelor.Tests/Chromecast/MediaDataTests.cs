/*
 * Checks that a music track's raw metadata map holds exactly the fields set on it, with the track
 * number as the string "3", and that its media type is MusicTrack.
 */
using Cyrodor.Chromecast.Model;
using Xunit;

namespace Wellelor.Tests.Chromecast
{
    public class MediaDataTests
    {
        [Fact]
        public void MusicTrackMetadataHoldsOnlyTheFieldsThatAreSet()
        {
            var track = new MusicTrackMediaData("http://127.0.0.1/a.mp3", "audio/mpeg", StreamType.Buffered)
            {
                Title = "Song",
                Artist = "Band",
                TrackNumber = 3,
            };

            var metadata = track.CreateRawMetaData();

            Assert.Equal(MediaType.MusicTrack, track.MediaType);
            // A count of 3 proves unset fields are left out of the map entirely.
            Assert.Equal(3, metadata.Count);
            Assert.Equal("Song", metadata[MetadataKey.Title]);
            Assert.Equal("Band", metadata[MetadataKey.Artist]);
            Assert.Equal("3", metadata[MetadataKey.TrackNumber]);
        }
    }
}
