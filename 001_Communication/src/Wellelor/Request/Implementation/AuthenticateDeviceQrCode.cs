/*
 * Builds an AuthenticateDeviceQrCode request from the inherited session token and a pairing code
 * the caller sets beforehand. It is not sequenced.
 */
using Communication.Wellelor.Request;
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;

namespace Communication.Wellelor.Request.Implementation
{
    class AuthenticateDeviceQrCode : BaseRequest
    {
        public override Exclusivity Exclusivity
        {
            get
            {
                return Communication.Wellelor.Request.Exclusivity.None;
            }
        }

        /// <summary>
        /// Only GetData can read this, and it copies the value unchanged into qr_code, with no
        /// check here for null or empty.
        /// </summary>
        public virtual string PairingCode { private get; set; }

        public override string Path
        {
            get
            {
                return "AuthenticateDeviceQrCode";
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
            return (new AuthenticateDeviceQrCodeRequest { session_token = this.Token, qr_code = this.PairingCode });
        }
    }
}
