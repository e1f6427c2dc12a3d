/*
 * Retry conditions as bit flags. All is (1 << 4) - 1 = 15, which covers the four single-bit flags.
 */
namespace Communication.Wellelor.Request
{
	using System;
	using System.Linq.Expressions;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;

	[Flags]
	public enum RetryType
	{
		None = 0,
		HttpTimeout = 1 << 0,
		HttpFailed = 1 << 1,
		Dynamo = 1 << 2,
		UnknownError = 1 << 3,
		All = (1 << 4) - 1
	}
}
