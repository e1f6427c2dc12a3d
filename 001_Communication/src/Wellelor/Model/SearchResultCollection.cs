/*
 * Groups search results as paginated lists in a get-only list that starts empty, so callers fill
 * it but cannot replace it.
 */
using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
	public class SearchResultCollection : DataModel
	{
		#region Constructors

		public SearchResultCollection()
			: base()
		{

		}

		#endregion

		#region Public Properties

		public IList<PaginatedList> PaginatedLists { get; } = new List<PaginatedList>();

		#endregion
	}
}
