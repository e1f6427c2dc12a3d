/*
 * Source of a subscription, such as an operator link, app store, trial, promo code or access code;
 * None is the default.
 */
namespace Communication.Wellelor
{
using Newtonsoft.Json;

public enum SubscriptionType
{
	None,
	Unknown,
	OperatorSso,
	OperatorAccount,
	Watermark,
	GracePeriod,
	InternalStore,
	AdobePass,
	AppStore,
	PlayStore,
	CyrodorTrial,
	Cms,
	Guest,
	VipFixedTrial,
	VipIntervalTrial,
	PromoCode,
	OperatorDevice,
	SecuredToken,
	Anonymous,
	Preauthorized,
	OperatorOAuth,
	Softslate,
	SelfServe,
	Recurly,
	Goodie,
	AccessCode
}
}
