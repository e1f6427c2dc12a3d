/*
 * Lists filter categories together with a CanSelectMoreTag flag, and the list is created empty in
 * the constructor and has no setter.
 */
using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
    public class ChannelFilterCategoryCollection : DataModel
    {
        public bool CanSelectMoreTag { get; set; }

        public ChannelFilterCategoryCollection() => ChannelFilterCategories = new List<ChannelFilterCategory>();

        public IList<ChannelFilterCategory> ChannelFilterCategories { get; }
    }
}
