/*
 * Packs a contact form submission into a ContactUsRequest. Callers set the five fields, which can
 * only be written from outside. GetData copies each one, plus the inherited session token, into
 * its proto field with no validation or defaults, so unset values are passed along unchanged.
 */
using Communication.Wellelor.Request;
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;
namespace Communication.Wellelor.Request.Implementation
{
    class ContactUs : BaseRequest
    {
        /// <summary>
        /// The private getters mean only GetData reads these values.
        /// </summary>
        public virtual string CategoryKey { private get; set; }

        public virtual string ClientVersion { private get; set; }

        public virtual string Comment { private get; set; }

        public virtual string Email { private get; set; }

        public virtual string Name { private get; set; }

        public override Exclusivity Exclusivity
        {
            get
            {
                return Communication.Wellelor.Request.Exclusivity.None;
            }
        }

        public override string Path
        {
            get
            {
                return "ContactUs";
            }
        }

        public override SequentialType SequentialType
        {
            get
            {
                return Communication.Wellelor.Request.SequentialType.NotSequential;
            }
        }

        public override IExtensible GetData()
        {
            // The mapping is one to one: Email to user_email, Name to user_name, Comment to
            // user_comment, and the key and version to their like-named fields.
            var data = new ContactUsRequest
            {
                user_email = this.Email,
                user_name = this.Name,
                user_comment = this.Comment,
                category_key = CategoryKey,
                client_version = this.ClientVersion,
                session_token = this.Token
            };
            return (data);
        }
    }
}
