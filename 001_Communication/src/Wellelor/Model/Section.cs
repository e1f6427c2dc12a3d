using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
    /// <summary>
    /// Unified new model for section model
    /// </summary>
    public class Section : DataModel
    {
        #region Properties

        /// <summary>
        /// Default status of section.
        /// </summary>
        public bool IsForceAlwaysInvisible { get; set; }

        /// <summary>
        /// Opposite override of IsForceAlwaysInvisible; the model does not stop both being true, so
        /// the reader decides which wins.
        /// </summary>
        public bool IsForceAlwaysVisible { get; set; }

        /// <summary>
        /// True if section is refreshable, false otherwise
        /// </summary>
        public bool IsRefreshable { get; set; }

        /// <summary>
        /// True if section is scrolable, false otherwise
        /// </summary>
        public bool IsScrollable { get; set; }

        /// <summary>
        /// The item type
        /// </summary>
        public string ItemType { get; set; }

        /// <summary>
        /// The label associated with section.
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// The text on the link which navigates to the seection.
        /// </summary>
        public string LinkLabel { get; set; }

        /// <summary>
        /// Represents the section identifier used  for paging resolution
        /// </summary>
        public string SectionID { get; set; }

        /// <summary>
        /// The items within the section.
        /// </summary>
        public IList<SectionItem> SectionItems { get; set; } = new List<SectionItem>();

        /// <summary>
        /// Represents the section type
        /// </summary>
        public SectionType SectionType { get; set; }

        /// <summary>
        /// The associated Url link.
        /// </summary>
        public string UrlLink { get; set; }

        #endregion
    }
}
