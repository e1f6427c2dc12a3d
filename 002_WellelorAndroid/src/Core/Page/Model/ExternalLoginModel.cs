namespace Wellelor.Core.Page.Model
{
    public static class ExternalLoginModel
    {
        /// <summary>
        /// The permission a Facebook login needs for the account to be made: the e-mail address.
        /// </summary>
        public const string FacebookPermission = "email";
    }
}
