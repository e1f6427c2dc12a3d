/*
 * Describes a resource by Id and Version plus a list of images; the property initializer creates
 * the list empty, and its private setter keeps callers from replacing it.
 */
using System;
using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
	public class Resource : DataModel
	{
		#region Constructors

		public Resource()
			: base()
		{

		}

		#endregion

		#region Public Properties

		public IList<Image> Images { get; private set; } = new List<Image>();



		#endregion



		#region Public Properties

		public String Id { get; set; }



		public int Version { get; set; }

		#endregion
	}
}
