using System;
using System.Collections.Generic;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Factory
{
    /// <summary>
    /// Central factory that maps abstract component types to native creators; ReplaceComponent and
    /// AddComponent change its map while the app runs.
    /// </summary>
    public interface IComponentImplementorFactory
    {
        /// <summary>
        /// Enables a debug layout mode where all views will have a random background color.
        /// This way it's quite easy to see the view structure and debug positionning issues.
        /// </summary>
        void EnableLayoutDebug();

        /// <summary>
        /// Create a component and register the creation for caching  
        /// </summary>
        /// <typeparam name="TType"></typeparam>
        /// <returns></returns>
        TType MakeComponent<TType>()
            where TType : class;

        /// <summary>
        /// Enables to change the component creation. For example replace the creation of UIImage by NSImage. It can be useful for testing
        /// </summary>
        /// <param name="componentType"></param>
        /// <param name="createComponent"></param>
        void ReplaceComponent(Type componentType, Func<Dictionary<string, object>, IDisposable> createComponent);
        
        /// <summary>
        /// Enable to add a new component in Cyrodor. Usefull in case of a extension plugin
        /// </summary>
        /// <param name="componentType"></param>
        /// <param name="createComponent"></param>
        void AddComponent(Type componentType, Func<Dictionary<string, object>, IDisposable> createComponent);

        /// <summary>
        /// Link an <see cref="INativeProperty"/> with his native implementation.
        /// This method is used internally by the UI framework so you usually don't have to call it.
        /// </summary>
        IDisposable MakeNativeObject(INativeProperty element, Dictionary<string, object> additionalInfo = null);
    }
}
