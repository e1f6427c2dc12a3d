/*
 * Variant of LogOnParameter that carries an email, a username and a password for the
 * user-pass-create login.
 */
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parameters
{
    class LogOnUserPassCreateParameter : LogOnParameter
    {
        public string Email { get; set; }

        public string Password { get; set; }

        public string Username { get; set; }

        public override void FillProto(ref LoginRequest proto)
        {
            // All three values are copied unchanged, and other parameter blocks already on the
            // request are left untouched.
            proto.user_pass_create_parameters = new GUserPassCreateLoginParameters
            {
                email = Email,
                username = Username,
                password = Password
            };
        }
    }
}
