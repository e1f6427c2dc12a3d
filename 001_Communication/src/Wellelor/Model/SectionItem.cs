namespace Communication.Wellelor.Model
{
    /// <summary>
    /// New model for Section item
    /// </summary>
    public class SectionItem : DataModel
    {
        #region Properties

        /// <summary>
        /// The channel associated with this item.
        /// </summary>
        public Channel Channel { get; set; }

        /// <summary>
        /// Set for hero banner items; ItemType says which of Channel, HeroBanner or LinkItem is
        /// filled.
        /// </summary>
        public HeroBannerItem HeroBanner { get; set; }

        /// <summary>
        /// The item type
        /// </summary>
        public string ItemType { get; set; }

        /// <summary>
        /// The LinkItem associated with this item.
        /// </summary>
        public LinkItem LinkItem { get; set; }

        #endregion
    }
}
