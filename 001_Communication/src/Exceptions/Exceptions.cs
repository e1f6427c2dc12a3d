using System;
using System.Net;
using System.Security.Authentication;
using Communication.Wellelor.Model;
using Javax.Net.Ssl;

namespace Communication.Exceptions
{
	/// <summary>Represent an error occurs in the call to a Wellelor Request asynchronously.</summary>
	public class WellelorRequestException : Exception
	{
		/// <summary>Constructor.</summary>
		/// <param name="error">Represent the problem with the request.</param>
		public WellelorRequestException(Error error)
		{
			Error = error;
		}

		/// <summary>Returns the <see cref="Error"/> from the parameters of the constructor.</summary>
		public Error Error { get; }
	}

	/// <summary>Represent an unsuccessful http request that returns a status code response that didn't indicate success.</summary>
	public class SimpleHttpResponseException : Exception
	{
		/// <summary>Constructor.</summary>
		/// <param name="statusCode">Http status code from response (E.g 400 == unauthorized request).</param>
		/// <param name="content">Http content from response.</param>
		public SimpleHttpResponseException(HttpStatusCode statusCode, string content) : base(content)
		{
			StatusCode = statusCode;
		}

		/// <summary>Returns the <see cref="HttpStatusCode"/> from the parameters of the constructor.</summary>
		public HttpStatusCode StatusCode { get; }
	}

	/// <summary>
	/// Treats both a .NET AuthenticationException and an Android SSLHandshakeException as SSL
	/// failures. Only the exact exception passed is checked, not its inner exceptions.
	/// </summary>
	public static class SSLErrorDetection
	{
		public static bool IsSSLError(Exception exception)
		{
			return exception is AuthenticationException || exception is SSLHandshakeException;
		}
	}
}
