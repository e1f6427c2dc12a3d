/*
 * Subscription tier, from none and guest up to premium and premium trial.
 */
namespace Communication.Wellelor
{
using Newtonsoft.Json;

public enum SubscriptionPlan
{
	None,
	Guest,
	Basic,
	Premium,
	PremiumTrial
}
}
