using System.Threading.Tasks;

namespace Wellelor.Core.Setup
{
    public interface IWellelorSessionInitializer
    {
        /// <summary>
        /// Makes sure a valid session exists, logging on or refreshing it as needed.
        /// </summary>
        Task<InitSessionResult> InitWellelorSession();
    }
}
