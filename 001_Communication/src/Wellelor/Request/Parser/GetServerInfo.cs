/*
 * Copies the server version and environment name and parses the server time, which must carry an
 * offset matching zzz; ParseExact then returns that instant converted to local time.
 */
using System;
using System.Globalization;
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetServerInfo : ProtoParser<GetServerInfoResponse>
	{
		protected override DataModel Parse(GetServerInfoResponse response)
		{
			return new ServerInfo()
			{
				Version = response.version,
				Name = response.environment_name,
				ServerNow = DateTime.ParseExact(response.date_time, "yyyy-MM-ddTHH:mm:sszzz", CultureInfo.InvariantCulture)
			};
		}
	}
}
