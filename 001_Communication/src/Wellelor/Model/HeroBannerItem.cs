/*
 * A banner item with a label, a section item id, an image URL and a link URL, all kept as strings.
 */
namespace Communication.Wellelor.Model
{
    public class HeroBannerItem : DataModel
    {
        #region Properties

        public string Label { get; set; }

        public string SectionItemID { get; set; }

        public string UrlImage { get; set; }

        public string UrlLink { get; set; }

        #endregion
    }
}
