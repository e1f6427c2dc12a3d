/*
 * Keeps a main window's overlay layers: named layers stored by key, plus one main layer with a
 * layout that fills it. Named layers are attached to the main window hidden, and ShowLayer and
 * HideLayer then switch their visibility by key; keys that are not registered are ignored.
 * SetMainLayout attaches the main layer, and Reset tears down everything in a fixed order: named
 * layers first, then the layout's parts, then the main layer. Dispose(true) runs Reset, so
 * disposing the service disposes every layer it holds.
 */
using System;
using System.Collections.Generic;
using Cyrodor.UI.Property.Interface;

namespace Cyrodor.UI.Widget
{
    public class LayerService : ILayerService
    {
        /// <summary>
        /// The service owns these layers, because RemoveLayers disposes each one after detaching
        /// it.
        /// </summary>
        private readonly Dictionary<string, IUIForegroundWindow> layersDictionary =
            new Dictionary<string, IUIForegroundWindow>();

        public LayerService(IUIMainWindow mainWindow)
        {
            MainWindow = mainWindow ?? throw new ArgumentNullException(nameof(mainWindow));
        }

        public IUIMainWindow MainWindow { get; }

        public IUIForegroundWindow MainLayer { get; protected set; }

        public IMainLayerLayout MainLayerLayout { get; private set; }

        /// <summary>
        /// Returns false for a key that is already present and leaves both the new layer and the
        /// stored one untouched, so the first registration wins. A null key makes the dictionary
        /// throw ArgumentNullException.
        /// </summary>
        public bool AddLayer(string layerKey, IUIForegroundWindow layer)
        {
            if (!layersDictionary.ContainsKey(layerKey))
            {
                layersDictionary.Add(layerKey, layer);
                // The layer starts Gone, so it stays hidden and takes no space until ShowLayer is
                // called.
                layer.Visibility = Visibility.Gone;
                MainWindow.AddLayer(layer);
                return true;
            }

            return false;
        }

        /// <summary>
        /// An unknown key drops the element without error.
        /// </summary>
        public void AddToLayer(string layerKey, IUIElement element)
        {
            layersDictionary.TryGetValue(layerKey, out IUIForegroundWindow layer);
            layer?.AddChild(element);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public IUIForegroundWindow GetLayer(string layerKey)
        {
            layersDictionary.TryGetValue(layerKey, out IUIForegroundWindow layer);
            return layer;
        }

        public void HideLayer(string layerKey)
        {
            layersDictionary.TryGetValue(layerKey, out IUIForegroundWindow layer);
            if (layer != null)
            {
                // Sets Invisible rather than the Gone state that layers are added with.
                layer.Visibility = Visibility.Invisible;
            }
        }

        /// <summary>
        /// The dictionary is cleared only after the loop, because changing it during enumeration
        /// would throw.
        /// </summary>
        public void RemoveLayers()
        {
            foreach (var layer in layersDictionary)
            {
                MainWindow.RemoveLayer(layer.Value);
                layer.Value.Dispose();
            }

            layersDictionary.Clear();
        }

        /// <summary>
        /// Named layers are removed before the main layer. The layout's header and view container
        /// are disposed before the main layer they were added to.
        /// </summary>
        public void Reset()
        {
            RemoveLayers();
            MainLayerLayout?.Header?.Dispose();
            MainLayerLayout?.ViewContainer.Dispose();
            MainLayerLayout = null;
            if (MainLayer != null)
            {
                MainWindow.RemoveLayer(MainLayer);
            }

            MainLayer?.Dispose();
            MainLayer = null;
        }

        /// <summary>
        /// The layer is attached to the window before the layout adds its content to it. A null
        /// layout attaches only the bare layer.
        /// </summary>
        public void SetMainLayout(IMainLayerLayout mainLayout, IUIForegroundWindow mainlayer)
        {
            MainLayer = mainlayer;
            MainWindow.AddLayer(MainLayer);
            MainLayerLayout = mainLayout;
            MainLayerLayout?.AddToMainLayer(MainLayer);
        }

        public void SetupDefaultLayer()
        {
            SetMainLayout(new DefaultMainLayerLayout(), new UIForegroundWindow());
        }

        public void ShowLayer(string layerKey)
        {
            layersDictionary.TryGetValue(layerKey, out IUIForegroundWindow layer);
            if (layer != null)
            {
                layer.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Managed teardown happens only when disposing is true. The finalizer path does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Reset();
            }
        }
    }
}
