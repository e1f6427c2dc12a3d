/*
 * Declares an animator holding a settable property animation of the matching type.
 */
namespace Cyrodor.UI.Animation
{
	public interface IPropertyAnimator<TPropertyType> : IAnimator
	{
		#region Properties
		IPropertyAnimation<TPropertyType> PropertyAnimation { get; set; }
		#endregion
	}
}
