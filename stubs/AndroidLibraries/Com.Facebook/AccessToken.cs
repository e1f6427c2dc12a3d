// Stand-in for com.facebook.AccessToken (Facebook Android SDK): the token of the signed-in user and the
// permissions granted with it.
using System.Collections.Generic;

namespace Com.Facebook
{
    public partial class AccessToken : global::Java.Lang.Object
    {
        public AccessToken(string token, IEnumerable<string> permissions)
        {
            Token = token;
            Permissions = new List<string>(permissions);
        }

        public static AccessToken CurrentAccessToken { get; set; }

        public string Token { get; }

        public ICollection<string> Permissions { get; }
    }
}
