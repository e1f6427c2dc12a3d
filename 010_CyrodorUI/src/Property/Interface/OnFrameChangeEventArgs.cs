/*
 * Event data that carries an element's new frame as a Rectangle in LayoutInfo.
 */
using System;
using Cyrodor.UI.Graphic;

namespace Cyrodor.UI.Property.Interface
{
    public class OnFrameChangeEventArgs : EventArgs
    {
        public Rectangle LayoutInfo { get; set; }
    }
}
