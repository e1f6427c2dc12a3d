// Stand-in for Play Billing Library 8 Purchase (binding namespace GooglePlayBilling): a purchase
// read from its JSON receipt, as the store signed it.
using System.Collections.Generic;
using System.Text.Json.Nodes;

namespace GooglePlayBilling
{
    public partial class Purchase : Java.Lang.Object
    {
        public Purchase(string jsonPurchaseInfo, string signature)
        {
            OriginalJson = jsonPurchaseInfo;
            Signature = signature;
            var json = JsonNode.Parse(jsonPurchaseInfo);
            PurchaseToken = (string)json["purchaseToken"];
            PurchaseTime = (long)json["purchaseTime"];
            Products = new List<string> { (string)json["productId"] };
            IsAcknowledged = (bool?)json["acknowledged"] ?? false;
        }

        public string OriginalJson { get; }
        public string Signature { get; }
        public string PurchaseToken { get; }
        public long PurchaseTime { get; }
        public IList<string> Products { get; }
        public bool IsAcknowledged { get; internal set; }
    }
}
