/*
 * Trial access state: HasAccess, or a reason based on plan, operator, start, end or prior use.
 */
namespace Communication.Wellelor
{
using System.Linq.Expressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
public enum TrialAccessStatus
{
	HasAccess,
	IncompatibleSubscriptionPlan,
	NotOfferedByOperator,
	HasStarted,
	HasEnded,
	HasBeenCanceledByUser,
	HasBeenInPreviousSubscription
}
}
