/*
 * Maps the skip-limit response into SkipLimitConfiguration and converts the minute count to a
 * TimeSpan; for example, a duration_min of 90 gives one hour thirty minutes.
 */
using System;
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetSkipLimitConfiguration : ProtoParser<GetSkipLimitConfigurationResponse>
	{
		protected override DataModel Parse(GetSkipLimitConfigurationResponse response)
		{
			return new SkipLimitConfiguration()
			{
				IsLimitedByChannel = response.is_limited_per_channel,
				NbrMaxSkip = response.limit,
				Duration = TimeSpan.FromMinutes(response.duration_min)
			};
		}
	}
}
