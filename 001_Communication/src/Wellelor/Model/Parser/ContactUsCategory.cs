/*
 * Copies the key and text of a contact-us category message into a new model object, with no
 * validation or conversion of either field.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Model.Parser
{
    class ContactUsCategory
    {
        public virtual Communication.Wellelor.Model.ContactUsCategory Parse(GContactUsCategory proto)
        {
            var contactUsCategory = new Communication.Wellelor.Model.ContactUsCategory()
            {
                Key = proto.key,
                Text = proto.text
            };

            return contactUsCategory;
        }
    }
}
