/*
 * Holds an artist's id, name, biography, picture and like status, a flag for missing info, and a
 * string of highlight coordinates for the name.
 */
namespace Communication.Wellelor.Model
{
    public class Artist : DataModel
    {
        #region Properties

        public string Biography { get; set; }

        public string Id { get; set; }

        public bool InfoNotAvailable { get; set; }

        public LikeStatus LikeStatus { get; set; }

        public string Name { get; set; }

        public string NameHighlightCoordinates { get; set; }

        public Image Picture { get; set; }

        #endregion
    }
}
