/*
 * Contract for obtaining an API accessor by interface and concrete type; AppServerFactory
 * implements it with a per-type cache.
 */
using MobileAPI.Client;

namespace Communication.AppServer
{
    public interface IAppServerFactory
    {        
        TApiInterface GetApi<TApiInterface, TApi>()
            where TApiInterface : IApiAccessor
            where TApi : TApiInterface, new();
    }
}
