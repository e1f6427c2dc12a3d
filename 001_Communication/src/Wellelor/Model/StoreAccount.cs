namespace Communication.Wellelor.Model
{
    public class StoreAccount : DataModel
    {
        /// <summary>
        /// Null when the account has no Recurly store.
        /// </summary>
        public RecurlyAccount Recurly { get; set; }

        public class RecurlyAccount
        {
            public string EditAccountUrl { get; set; }

            public string EditBillingInfoUrl { get; set; }

            public string ViewInvoicesUrl { get; set; }
        }
    }
}
