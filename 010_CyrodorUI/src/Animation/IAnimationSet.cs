/*
 * Treats a list of animatables as a single animatable.
 */
using System.Collections.Generic;

namespace Cyrodor.UI.Animation
{
	public interface IAnimationSet : IAnimatable, IList<IAnimatable>
	{
		#region Properties

		/// <summary>
		/// Redeclared read-only with new, so it hides the settable Duration inherited from
		/// IAnimatable.
		/// </summary>
		new int Duration { get; }

		#endregion
	}
}
