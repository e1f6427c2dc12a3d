/*
 * Rotation is set through RotateBy, RotateTo or RotateFromTo, whose names match the RotateStrategy
 * values, and every property is read-only.
 */
namespace Cyrodor.UI.Animation
{
	public interface IRotateAnimation : IPresetAnimation
	{
		#region Methods

		void RotateBy(float byRotationDelta);
		void RotateFromTo(float fromRotationDelta, float toRotationDelta);
		void RotateTo(float toRotationDelta);

		#endregion

		#region Properties

		float ByRotationDelta { get; }
		float FromRotationDelta { get; }
		RotateStrategy RotateStrategy { get; }
		float ToRotationDelta { get; }

		#endregion
	}
}
