/*
 * Holds three skip-limit values, NbrMaxSkip, a TimeSpan Duration and the IsLimitedByChannel flag,
 * with no logic of its own; all stay at defaults until set.
 */
using System;

namespace Communication.Wellelor.Model
{
	public class SkipLimitConfiguration : DataModel
	{
		#region Constructors

		public SkipLimitConfiguration()
			: base()
		{

		}
		#endregion

		#region Properties

		public TimeSpan Duration { get; set; }

		public bool IsLimitedByChannel { get; set; }

		public int NbrMaxSkip { get; set; }
		#endregion
	}
}
