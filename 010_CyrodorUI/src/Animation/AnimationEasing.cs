namespace Cyrodor.UI.Animation
{
    /// <summary>
    /// Easing curve applied to an animation's progress over its duration.
    /// </summary>
    public enum AnimationEasing
    {
        Linear,		// Provides a motion in which the object moves at a constant rate.
        EaseInOut,	// Provides a motion in which the ratio of change of the object slowly increases and is then slowly decreased. The net result is that the object exhibits a smooth beginning and a smooth ending.
        EaseIn,		// Provides a motion in which the ratio of change of the object slowly increases. The net result is that the object explicitly exhibits a smooth beginning.
        EaseOut		// Provides a motion in which the ratio of change of the object slowly decreases. The net result is that the object explicitly exhibits a smooth ending.
    }
}
