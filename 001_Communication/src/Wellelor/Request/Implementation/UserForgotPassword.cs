/*
 * Builds the forgot password request from an email, a language tag and a product name.
 */
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Implementation
{
    internal class UserForgotPassword : BaseRequest
    {
        #region Properties

        public override Exclusivity Exclusivity
        {
            get { return Exclusivity.None; }
        }

        /// <summary>
        /// Marked as not session dependant, and GetData sets no session token.
        /// </summary>
        public override bool IsSessionDependant
        {
            get { return false; }
        }

        /// <summary>
        /// Unlike the session requests, it is not sequential and has no exclusivity.
        /// </summary>
        public override string Path
        {
            get { return "UserForgotPassword"; }
        }

        public override SequentialType SequentialType
        {
            get { return SequentialType.NotSequential; }
        }

        public virtual string Email { private get; set; }

        public virtual string Language { private get; set; }

        public virtual string Product { private get; set; }

        #endregion

        #region Methods

        public override global::ProtoBuf.IExtensible GetData()
        {
            // Email goes in the username field and Product is wrapped in a GProduct by name, with
            // none of the three values checked for null or empty.
            return new UserForgotPasswordRequest
                {
                    product = new GProduct{ name = Product},
                    language_tag = Language,
                    username = Email
                };
        }

        #endregion
    }
}
