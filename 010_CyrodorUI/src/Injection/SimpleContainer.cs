/*
 * Adapts a SimpleInjector container to IContainer. Each registration turns the library-neutral
 * Scope into a SimpleInjector lifestyle and records the scope per service type, so GetServiceScope
 * can report it later. Dynamic registrations and initializers hook into the container's
 * resolution. Options can only come through the constructor, which also publishes the instance to
 * ServiceLocator.
 */
using System;
using System.Collections.Generic;
using SimpleInjector;

namespace Cyrodor.UI.Injection
{
    /// <summary>
    /// IContainer over SimpleInjector. Building one makes it the container ServiceLocator resolves
    /// from.
    /// </summary>
    public class SimpleContainer : IContainer
    {
        public SimpleContainer() : this(new SimpleContainerOptions())
        {
        }

        public SimpleContainer(SimpleContainerOptions options)
        {
            container = new Container();
            // Overriding has to be allowed here for a second Register of the same service to
            // replace the first.
            container.Options.AllowOverridingRegistrations = options.AllowOverriding;
            container.Options.ResolveUnregisteredConcreteTypes = options.ResolveUnregisteredConcreteTypes;
            // Building every registration on the first resolve would start services the app has
            // not asked for yet.
            container.Options.EnableAutoVerification = false;
            // Page-scoped services resolve as transient here (see ToLifestyle); a singleton that holds
            // one keeps it as it would keep its page's instance.
            container.Options.SuppressLifestyleMismatchVerification = true;
            ServiceLocator.SetContainer(this);
        }

        public void AddDynamicRegistration<TService>()
        {
            // Each call adds another handler. A type already handled by an earlier handler is
            // skipped, and only concrete types assignable to TService are built, always as
            // transient.
            container.ResolveUnregisteredType += (sender, e) =>
            {
                Type type = e.UnregisteredServiceType;
                if (!e.Handled && typeof(TService).IsAssignableFrom(type) && !type.IsAbstract && !type.IsInterface)
                {
                    e.Register(Lifestyle.Transient.CreateRegistration(type, container));
                }
            };
        }

        public void AddInitializer<TService>(Action<TService> initializer)
        {
            // Runs on every instance whose registered implementation type is assignable to
            // TService, not only on TService registrations.
            container.RegisterInitializer(data => initializer((TService)data.Instance),
                context => typeof(TService).IsAssignableFrom(context.Registration.ImplementationType));
        }

        public T GetService<T>() where T : class
        {
            // Throws when T cannot be resolved, whereas the Type overload goes through
            // IServiceProvider, whose contract returns null when no service is found.
            return container.GetInstance<T>();
        }

        public object GetService(Type serviceType)
        {
            return ((IServiceProvider)container).GetService(serviceType);
        }

        public Scope GetServiceScope<TService>() where TService : class
        {
            return GetServiceScope(typeof(TService));
        }

        public Scope GetServiceScope(Type serviceType)
        {
            lock (scopes)
            {
                // Reports the scope recorded for the service type; types never registered through
                // these methods, dynamic ones included, report Transient.
                return scopes.TryGetValue(serviceType, out Scope scope) ? scope : Scope.Transient;
            }
        }

        public void Register<TService, TImplementation>(Scope scope = Scope.Singleton) where TService : class where TImplementation : class, TService
        {
            container.Register<TService, TImplementation>(ToLifestyle<TService>(scope));
        }

        public void Register<TService>(Func<TService> factory, Scope scope = Scope.Singleton) where TService : class
        {
            container.Register(factory, ToLifestyle<TService>(scope));
        }

        public void Register<TService>(Scope scope = Scope.Singleton) where TService : class
        {
            container.Register<TService>(ToLifestyle<TService>(scope));
        }

        public void RegisterConditional<TCondition, TService, TImplementation>(Scope scope = Scope.Singleton)
            where TService : class
            where TImplementation : class, TService
        {
            // Matches only when the consumer's implementation type is exactly TCondition; a root
            // resolve has no consumer, so the predicate gets null.
            RegisterConditional<TService, TImplementation>(consumer => consumer == typeof(TCondition), scope);
        }

        public void RegisterConditional<TService, TImplementation>(Func<Type, bool> predicate, Scope scope = Scope.Singleton)
            where TService : class
            where TImplementation : class, TService
        {
            container.RegisterConditional<TService, TImplementation>(ToLifestyle<TService>(scope),
                context => predicate(context.Consumer?.ImplementationType));
        }

        public void Verify()
        {
            // With auto verification off, this is the way to build and check all registrations at
            // once.
            container.Verify();
        }

        private Lifestyle ToLifestyle<TService>(Scope scope)
        {
            lock (scopes)
            {
                // Keyed by service type, so registering the same service again overwrites the
                // recorded scope.
                scopes[typeof(TService)] = scope;
            }
            switch (scope)
            {
                case Scope.Singleton:
                case Scope.ApplicationSingleton:
                case Scope.Global:
                    return Lifestyle.Singleton;
                // No page opens a scope of its own here, so outside one each resolve builds a new
                // instance, as for Transient and Instance.
                default:
                    return Lifestyle.Transient;
            }
        }

        private readonly Container container;
        private readonly Dictionary<Type, Scope> scopes = new Dictionary<Type, Scope>();
    }
}
