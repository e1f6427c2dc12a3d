/*
 * Holds a list of providers beside a separate list of top provider ids; the constructor creates
 * both empty, and because the setters are private they can only be filled, never replaced.
 */
using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
	public class ProviderListCollection : DataModel
	{
		#region Constructors

		public ProviderListCollection()
		{
			this.TopProviderIds = new List<string>();
			this.Providers = new List<Provider>();
		}

		#endregion

		#region Public Properties

		public ICollection<Provider> Providers { get; private set; }

		public ICollection<string> TopProviderIds { get; private set; }
		#endregion
	}
}
