/*
 * Holds an ordered list of recommendations, created empty by the constructor and not replaceable
 * from outside, together with two criteria strings that stay null until assigned.
 */
using System;
using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
	public class RecommendationList : DataModel
	{
		#region Constructors

		public RecommendationList()
		{
			this.Recommendations = new List<Recommendation>();
		}

		#endregion

		#region Public Properties

		public String CriteriaHighlightCoordinates { get; set; }

		public String CriteriaMessage { get; set; }

		public IList<Recommendation> Recommendations { get; private set; }
		#endregion
	}
}
