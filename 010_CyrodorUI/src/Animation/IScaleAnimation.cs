/*
 * Declares X and Y scaling, set through three methods named like the ScaleStrategy values, and its
 * properties are read-only.
 */
namespace Cyrodor.UI.Animation
{
    public interface IScaleAnimation : IPresetAnimation
    {
        #region Methods

        void ScaleTo(float toScaleX, float toScaleY);
        void ScaleBy(float byScaleX, float byScaleY);
        /// <summary>
        /// The arguments interleave the axes: from and to for X first, then from and to for Y.
        /// </summary>
        void ScaleFromTo(float fromScaleX, float toScaleX, float fromScaleY, float toScaleY);

        #endregion

        #region Properties

        float ByScaleX { get; }
        float ByScaleY { get; }
        float FromScaleX { get; }
        float FromScaleY { get; }
        ScaleStrategy ScaleStrategy { get; }
        float ToScaleX { get; }
        float ToScaleY { get; }

        #endregion
    }
}
