/*
 * A data model holding a list of paginated lists, which starts empty.
 */
using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
    public class PaginatedListCollection : DataModel
    {
        public IList<PaginatedList> Lists { get; } = new List<PaginatedList>();
    }
}
