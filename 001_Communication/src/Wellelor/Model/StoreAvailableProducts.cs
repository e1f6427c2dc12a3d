/*
 * Keeps store products in two collections, subscription and non-subscription; both hold
 * SubscriptionProduct and start empty.
 */
using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
    public class StoreAvailableProducts : DataModel
    {
        public ICollection<SubscriptionProduct> NonSubscriptionProducts { get; } = new List<SubscriptionProduct>();

        public ICollection<SubscriptionProduct> SubscriptionProducts { get; } = new List<SubscriptionProduct>();
    }
}
