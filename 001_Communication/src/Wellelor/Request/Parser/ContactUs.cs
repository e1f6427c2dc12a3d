/*
 * Acknowledges a contact-us response: nothing in it is read, and every call returns the same
 * static empty DataModel.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Request.Parser
{
	internal class ContactUs : ProtoParser<ContactUsResponse>
	{
		protected override DataModel Parse(ContactUsResponse response)
		{
			return EMPTY_MODEL;
		}

		#region Private Methods

		private static readonly DataModel EMPTY_MODEL = new DataModel();
		
		#endregion
	}
}
