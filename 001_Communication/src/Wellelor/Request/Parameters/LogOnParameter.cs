/*
 * Base for login credential kinds; a subclass writes its own parameter block into a LoginRequest.
 */
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parameters
{
    abstract class LogOnParameter
    {
        public abstract void FillProto(ref LoginRequest proto);
    }
}
