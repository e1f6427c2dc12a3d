/*
 * ProtoParser deserializes and logs the forgot-password response, but its contents are ignored
 * here, and every call returns the same shared empty DataModel instance.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Request.Parser
{
    class ResetPassword : ProtoParser<UserForgotPasswordResponse>
    {
        private static readonly DataModel EMPTY_MODEL = new DataModel();

        protected override DataModel Parse(UserForgotPasswordResponse response)
        {
            return EMPTY_MODEL;
        }
    }
}
