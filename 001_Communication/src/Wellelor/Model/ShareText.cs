/*
 * Pairs share text with a URL; both strings stay null until assigned.
 */
using System;

namespace Communication.Wellelor.Model
{
	public class ShareText : DataModel
	{
		#region Constructors

		public ShareText()
			: base()
		{

		}

		#endregion

		#region Properties

		public String Text { get; set; }

		public String Url { get; set; }
		#endregion
	}
}
