/*
 * A link entry with a label and sub-label, a section item id, image and link URLs as strings, and
 * a custom dimension.
 */
namespace Communication.Wellelor.Model
{
    public class LinkItem : DataModel
    {
        #region Properties

        public CustomDimension CustomDimension { get; set; }

        public string Label { get; set; }

        public string SectionItemID { get; set; }

        public string SubLabel { get; set; }

        public string UrlImage { get; set; }

        public string UrlLink { get; set; }

        #endregion
    }
}
