/*
 * Maps a GAccount to the Account model, converting the subscription plan and type with extension
 * methods and the remaining seconds into a TimeSpan.
 */
using System;
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Request;

namespace Communication.Wellelor.Model.Parser
{
    class Account
    {
        public virtual Model.Account Parse(GAccount proto)
        {
            // Three values are read from proto.subscription, so it must not be null. For example,
            // 90 remaining seconds becomes 00:01:30.
            return new Model.Account
            {
                Email = proto.email,
                ProviderId = proto.operator_id,
                SubscriptionPlan = proto.subscription.plan.ToWellelorSubscriptionPlan(),
                SubscriptionType = proto.subscription.type.ToWellelorSubscriptionType(),
                SubscriptionRemainingTime = TimeSpan.FromSeconds(proto.subscription.remaining_time_sec)
            };
        }
    }
}
