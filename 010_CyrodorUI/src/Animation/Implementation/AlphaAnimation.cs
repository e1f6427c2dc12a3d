/*
 * Stores the single target alpha on the MultiAnimation it shares with its base class, so reading
 * or writing ToAlpha reads or writes that object.
 */
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Animation.Implementation {
    public class AlphaAnimation : BaseSinglePresetAnimation, IAlphaAnimation, IPresetAnimation, IAnimation, IAnimatable, System.IDisposable {
        public float ToAlpha {
            get {
                return MultiAnimation.ToAlpha;
            }
            set {
                MultiAnimation.ToAlpha = value;
            }
        }

        public AlphaAnimation(IUIElement uiElement) : base(uiElement) {
        }
    }
}
