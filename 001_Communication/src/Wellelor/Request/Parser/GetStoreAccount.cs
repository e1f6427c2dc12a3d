/*
 * Builds a StoreAccount whose nested account links are set only when the response's store account
 * carries that nested account.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetStoreAccount : ProtoParser<GetStoreAccountResponse>
	{
		protected override DataModel Parse(GetStoreAccountResponse response)
		{
			StoreAccount model = new StoreAccount();

			// Without the nested account, the model's account property is left unassigned; with
			// it, the edit-account, billing-info and invoices URLs are copied.
			if (response.store_account.recurly_account != null)
			{
				GRecurlyAccount account = response.store_account.recurly_account;
				model.Recurly = new StoreAccount.RecurlyAccount
				{
					EditAccountUrl = account.edit_account_url,
					EditBillingInfoUrl = account.edit_billing_info_url,
					ViewInvoicesUrl = account.view_invoices_url
				};
			}
			
			return model;
		}
	}
}
