/*
 * Value type naming a parent item and the child type to query, with its paging options embedded by
 * value.
 */
namespace Communication.Wellelor.Request.Parameters
{
    public struct QueryParam
    {
        public DataType ChildType { get; set; }
        public PaginatedListOption PaginatedListOptions { get; set; }
        public string ParentId { get; set; }
        public DataType ParentType { get; set; }
    }
}
