using System;
using Cyrodor.UI.Graphic;

namespace Cyrodor.UI.Property.Interface
{
    /// <summary>
    /// Interface to change the UI Frame
    /// </summary>
    public interface IFrameProperty
    {
        /// <summary>
        /// Gets or sets the frame.
        /// </summary>
        Rectangle Frame { get; set; }

        /// <summary>
        /// Triggered when the Frame changes
        /// </summary>
        event EventHandler<OnFrameChangeEventArgs> OnFrameDimensionsChange;
    }
}
