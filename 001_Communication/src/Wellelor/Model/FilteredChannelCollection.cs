/*
 * Holds filtered channels in a PaginatedList, a perfect match count and a CanSelectMoreTag flag.
 * The constructor sets a new PaginatedList, which a caller may replace.
 */
namespace Communication.Wellelor.Model
{
    public class FilteredChannelCollection : DataModel
    {
        public bool CanSelectMoreTag { get; set; }
        public PaginatedList PaginatedFilteredChannels { get; set; }
        public int PerfectMatchCount { get; set; }

        public FilteredChannelCollection() => PaginatedFilteredChannels = new PaginatedList();
    }
}
