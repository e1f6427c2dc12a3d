using System;
using System.Collections.Generic;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Property.Interface.Implementor;

namespace Cyrodor.UI.Factory
{
    /// <summary>
    /// Makes the property implementor of an element. A constructor added for the element's type
    /// (or a base type) wins; otherwise the container resolves the implementor interface. The
    /// element is set on the implementor before it is returned.
    /// </summary>
    public class PropertyImplementorFactory
    {
        private readonly Dictionary<(Type, Type), Func<object>> constructors = new Dictionary<(Type, Type), Func<object>>();

        public static PropertyImplementorFactory Instance { get; } = new PropertyImplementorFactory();

        public void AddProperty<T>(Type elementType, Func<T> createProperty) where T : class, IPropertyImplementor
        {
            constructors[(elementType, typeof(T))] = createProperty;
        }

        public T MakeProperty<T>(INativeProperty element) where T : class, IPropertyImplementor
        {
            T property = null;
            for (var type = element.GetType(); type != null && property == null; type = type.BaseType)
            {
                if (constructors.TryGetValue((type, typeof(T)), out var create))
                {
                    property = (T)create();
                }
            }

            property ??= ServiceLocator.GetService<T>();
            property.Element = element;
            return property;
        }
    }
}
