namespace Cyrodor.UI.Animation
{
    /// <summary>
    /// A ready-made view animation (alpha, translate, scale, rotate) run by the multi animator.
    /// </summary>
    public interface IPresetAnimation : IAnimation
    {
    }
}
