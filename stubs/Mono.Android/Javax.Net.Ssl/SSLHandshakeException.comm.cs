// Stand-in for Javax.Net.Ssl.SSLHandshakeException (Mono.Android): the TLS handshake failure the
// Android HTTP stack throws. Here it is a plain managed exception.
using System;

namespace Javax.Net.Ssl
{
    public partial class SSLHandshakeException : Exception
    {
        public SSLHandshakeException(string message) : base(message)
        {
        }
    }
}
