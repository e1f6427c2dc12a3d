/*
 * Holds an account's email, provider id and subscription plan, type and remaining time, with no
 * logic of its own.
 */
using System;

namespace Communication.Wellelor.Model
{
    public class Account : DataModel
    {
        #region Properties

        public string Email { get; set; }

        public string ProviderId { get; set; }

        public SubscriptionPlan SubscriptionPlan { get; set; }

        public TimeSpan SubscriptionRemainingTime { get; set; }

        public SubscriptionType SubscriptionType { get; set; }

        #endregion
    }
}
