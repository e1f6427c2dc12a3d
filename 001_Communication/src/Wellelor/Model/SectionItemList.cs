using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
    /// <summary>
    /// List of multiple SectionItem
    /// </summary>
    public class SectionItemList : DataModel
    {
        #region Constructors

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public SectionItemList()
            : base()
        {
            // Starts empty, but the setter is public, so a null can be assigned later.
            this.SectionItems = new List<SectionItem>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// True when the server returned fewer items than the section holds.
        /// </summary>
        public bool ItemsTruncated { get; set; }

        /// <summary>
        /// An ordered list of SectionItem instances.
        /// </summary>
        public IList<SectionItem> SectionItems { get; set; }

        #endregion
    }
}
