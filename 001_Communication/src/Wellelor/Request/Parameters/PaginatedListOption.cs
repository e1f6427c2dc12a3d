/*
 * Value type with paging and sorting settings for a list query: data options, an item cap, page
 * size, sort criterion and sort order.
 */
using System.Collections.Generic;

namespace Communication.Wellelor.Request.Parameters
{
    public struct PaginatedListOption
    {
        public IEnumerable<DataOption> DataOption { get; set; }
        public int MaxItem { get; set; }
        public int PageSize { get; set; }
        public SortCriteria SortCriteria { get; set; }
        public SortOrder SortOrder { get; set; }
    }
}
