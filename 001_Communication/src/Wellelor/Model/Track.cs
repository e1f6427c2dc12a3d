/*
 * A data model of one track with its album, artists, duration and like status. The artists are
 * also given as two display strings, ArtistDisplayWithIds and ArtistDisplayWithNames. Artists can
 * only be filled in place, and the list starts empty.
 */
using System;
using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
    public class Track : DataModel
    {
        public Album Album { get; set; }

        public string ArtistDisplayWithIds { get; set; }

        public string ArtistDisplayWithNames { get; set; }

        public IList<Artist> Artists { get; } = new List<Artist>();

        public TimeSpan Duration { get; set; }

        public string Id { get; set; }

        public bool InfoNotAvailable { get; set; }

        public string Label { get; set; }

        public LikeStatus LikeStatus { get; set; }

        public string Title { get; set; }
    }
}
