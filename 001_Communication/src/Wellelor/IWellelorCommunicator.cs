/*
 * Contract that sends a BaseRequest asynchronously and yields a DataModel.
 */
using Communication.Wellelor.Model;
using Communication.Wellelor.Request;
using System.Threading.Tasks;

namespace Communication.Wellelor
{
    public interface IWellelorCommunicator
    {
        Task<DataModel> SendAsync(BaseRequest request);
    }
}
