namespace Communication.Wellelor
{
using Newtonsoft.Json;
using com.cyrodor.ExportApi.proto;
using Communication.Wellelor.Model.Extensions;
using domain.external.thrift;

public enum SubscriptionPlan
{
	/// <summary>
	/// Plan tiers of the subscription.
	/// </summary>
	None,
	Guest,
	Basic,
	Premium,
	PremiumTrial
}
}
