/*
 * Describes an album with its artists, covers keyed by data option, label, like status, title,
 * year and track data. The lists and the cover dictionary are created with the object and have no
 * setter, so they start empty and are filled in place.
 */
using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
    public class Album : DataModel
    {
        #region Properties

        public IList<Artist> Artists { get; } = new List<Artist>();

        public Dictionary<DataOption, Image> Covers { get; } = new Dictionary<DataOption, Image>();

        public string Id { get; set; }

        public bool InfoNotAvailable { get; set; }

        public string Label { get; set; }

        public LikeStatus LikeStatus { get; set; }

        public string Title { get; set; }

        public IList<string> TrackIDs { get; } = new List<string>();

        /// <summary>
        /// TrackCount is set on its own, and nothing here keeps it in step with TrackIDs.
        /// </summary>
        public int TrackCount { get; set; }

        public int Year { get; set; }

        #endregion
    }
}
