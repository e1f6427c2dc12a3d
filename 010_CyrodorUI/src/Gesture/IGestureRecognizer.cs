using System;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Gesture
{
    /// <summary>
    /// Disposable; SetView binds it to the element whose touches it reports.
    /// </summary>
    public interface IGestureRecognizer : IDisposable
    {
        /// <summary>
        /// When false the recognizer is switched off.
        /// </summary>
        bool Enabled { get; set; }

        /// <summary>
        /// Binds the recognizer to the element it listens to.
        /// </summary>
        void SetView(IUIElement element);

        /// <summary>
        /// Called when the user release a moving touch. It gives the horizontal and vertical velocity of the moving finger
        /// </summary>
        event Action<float, float> OnFling;

        /// <summary>
        /// Called when receiving a touch event. 
        /// </summary>
        event Action<TouchEventArg> OnTouch;
    }
}
