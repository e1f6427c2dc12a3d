using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
    /// <summary>
    /// A page of the home structure: its label and sections in display order.
    /// </summary>
    public class PageCollection : DataModel
    {
        public string Label { get; set; }

        public IList<Section> SectionList { get; } = new List<Section>();
    }
}
