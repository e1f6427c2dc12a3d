/*
 * Top-level window holding a disposable native window and a background color, with methods to add
 * and remove foreground layers.
 */
using System;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Property.Interface;

namespace Cyrodor.UI.Widget
{
    public interface IUIMainWindow : IDisposable
    {
        IDisposable NativeWindow { get; }
        Color BackgroundColor { get; set; }
        void AddLayer(IUIForegroundWindow layer);
        void RemoveLayer(IUIForegroundWindow layer);
    }
}
