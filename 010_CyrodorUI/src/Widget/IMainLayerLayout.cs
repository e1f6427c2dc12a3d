/*
 * Main layer layout exposing a header and a view container, and able to add itself to a main
 * layer.
 */
namespace Cyrodor.UI.Widget
{
    public interface IMainLayerLayout
    {
        HeaderElement Header { get; }
        IUIElementContainer ViewContainer { get; }
        void AddToMainLayer(IUIForegroundWindow mainLayer);
    }
}
