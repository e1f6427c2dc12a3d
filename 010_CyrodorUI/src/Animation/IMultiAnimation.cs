/*
 * Combines alpha, translate, scale and rotate animations in one type, and its flags report which
 * of those parts are used.
 */
namespace Cyrodor.UI.Animation
{
	public interface IMultiAnimation : IAlphaAnimation, ITranslateAnimation, IScaleAnimation, IRotateAnimation
	{	
		#region Properties

		bool IsAlphaUsed { get; }
		bool IsRotateUsed { get; }
		bool IsScaleUsed { get; }
		bool IsTranslateUsed { get; }

		#endregion
	}
}
