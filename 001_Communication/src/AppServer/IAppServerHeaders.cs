/*
 * Supplies the HeaderInfo used for default request headers and batch log bodies.
 */
using MobileAPI.Model;

namespace Communication.AppServer
{
    public interface IAppServerHeaders
    {
        HeaderInfo HeaderInfo { get; }
    }
}
