/*
 * Runs one asynchronous check that completes with a true or false answer.
 */
using System.Threading.Tasks;

namespace Wellelor.Core.Cast
{
    public interface ILocalNetworkAvailability
    {
        Task<bool> Check();
    }
}
