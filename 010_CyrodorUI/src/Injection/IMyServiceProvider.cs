/*
 * Adds scope lookup, by generic argument or by Type, to IServiceProvider.
 */
using System;

namespace Cyrodor.UI.Injection
{
    public interface IMyServiceProvider : IServiceProvider
    {
        Scope GetServiceScope<TService>() where TService : class;
        
        Scope GetServiceScope(Type serviceType);
    }
}
