/*
 * Extends IMyServiceProvider with registration and resolution for a container. A service can be
 * registered with its implementation type, with a Func factory, or by its own type alone.
 * Conditional forms choose the implementation through a condition type or a Func<Type, bool>
 * predicate. GetService<T> resolves reference types only, AddInitializer attaches an
 * Action<TService> for a service type, and AddDynamicRegistration and Verify take no arguments.
 */
using System;

namespace Cyrodor.UI.Injection
{
    /// <summary>
    /// Dependency injection container; registrations without a scope default to Singleton, so they
    /// share one instance unless Transient is passed.
    /// </summary>
    public interface IContainer : IMyServiceProvider
    {
        void AddDynamicRegistration<TService>();

        void AddInitializer<TService>(Action<TService> initializer);

        T GetService<T>() where T : class;

        void Register<TService, TImplementation>(Scope scope = Scope.Singleton) where TService : class where TImplementation : class, TService;

        void Register<TService>(Func<TService> factory, Scope scope = Scope.Singleton) where TService : class;

        void Register<TService>(Scope scope = Scope.Singleton) where TService : class;

        void RegisterConditional<TCondition, TService, TImplementation>(Scope scope = Scope.Singleton)
            where TService : class
            where TImplementation : class, TService;

        void RegisterConditional<TService, TImplementation>(Func<Type, bool> predicate, Scope scope = Scope.Singleton)
            where TService : class
            where TImplementation : class, TService;

        void Verify();
    }
}
