using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
    /// <summary>
    /// One page of a server list; Token asks the server for the neighbouring pages.
    /// </summary>
    public class PaginatedList : DataModel
    {
        public int CurrentPage { get; set; }

        public bool HasNext { get; set; }

        public bool HasPrevious { get; set; }

        public IList<PaginatedListItem> Items { get; } = new List<PaginatedListItem>();

        public int NbrResult { get; set; }

        public string Token { get; set; }
    }
}
