/*
 * Base for session-refresh credential kinds that fill a LoginRefreshRequest.
 */
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parameters
{
    abstract class RefreshParameter
    {
        public abstract void FillProto(ref LoginRefreshRequest proto);
    }
}
