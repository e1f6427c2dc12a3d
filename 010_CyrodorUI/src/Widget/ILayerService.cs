/*
 * Manages foreground layers over a main window. Layers are registered, looked up, shown, hidden
 * and filled with elements by string key. A main layer with its layout can be set directly or
 * through a default setup, and layers can be removed or reset.
 */
namespace Cyrodor.UI.Widget
{
    public interface ILayerService
    {
        IUIForegroundWindow MainLayer { get; }
        IMainLayerLayout MainLayerLayout { get; }
        IUIMainWindow MainWindow { get; }
        bool AddLayer(string layerKey, IUIForegroundWindow layer);
        void AddToLayer(string layerKey, IUIElement element);
        IUIForegroundWindow GetLayer(string layerKey);
        void HideLayer(string layerKey);
        void RemoveLayers();
        void Reset();
        void SetMainLayout(IMainLayerLayout mainLayout, IUIForegroundWindow layer);
        void SetupDefaultLayer();
        void ShowLayer(string layerKey);
    }
}
