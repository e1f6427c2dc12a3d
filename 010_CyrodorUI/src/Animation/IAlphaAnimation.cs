/*
 * Declares a preset animation whose only added setting is a target alpha value.
 */
namespace Cyrodor.UI.Animation
{
    public interface IAlphaAnimation : IPresetAnimation
    {
        #region Methods

        #endregion

        #region Properties

        float ToAlpha { get; set; }

        #endregion
    }
}
