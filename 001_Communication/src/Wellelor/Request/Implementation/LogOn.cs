/*
 * Builds the LoginRequest for the "Login" call, made before any session exists. Product, device,
 * language, platform, client app and client time form the base. Data options, features, network
 * name, client IP and external ids are added only when present, and LogOnParameter.FillProto runs
 * last on the finished request.
 */
using System.Linq;
using System.Collections.Generic;
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;

namespace Communication.Wellelor.Request.Implementation
{
    internal class LogOn : BaseRequest
    {
        /// <summary>
        /// Unlike the other inputs here, this one also has a public getter.
        /// </summary>
        public virtual string ClientApp { get; set; }

        public virtual string ClientIP { private get; set; }

        public virtual System.DateTime ClientTime { private get; set; }

        public virtual IEnumerable<DataOption> DataOptions { private get; set; }

        public virtual string DeviceId { private get; set; }

        public virtual string Language { private get; set; }

        public virtual Parameters.LogOnParameter LogOnParameter { private get; set; }

        public virtual string MobileNetworkName { private get; set; }

        public virtual PlatformType Platform { private get; set; }

        public virtual string Product { private get; set; }

        public virtual string GroupId { private get; set; }

        public virtual string UserId { private get; set; }

        public virtual IEnumerable<string> SupportedFeatures { private get; set; }

        public override Exclusivity Exclusivity { get { return Exclusivity.None; } }

        public override bool IsSessionDependant { get { return false; } }

        public override string Path { get { return "Login"; } }

        public override SequentialType SequentialType { get { return SequentialType.Session; } }

        public override IExtensible GetData()
        {
            // Product is wrapped as a bare name in GProduct. client_time uses the invariant
            // culture with whole seconds and no offset.
            var request = new LoginRequest
            {
                product = new GProduct
                {
                    name = Product
                },
                device_id = DeviceId,
                language_code = Language,
                platform = ProtobufUtil.ToProtoPlatform(Platform),
                client_app = new GClientApp
                {
                    name = ClientApp
                },
                get_profile_list = true,
                client_time = ClientTime.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)
            };

            if (DataOptions != null)
            {
                request.data_option.AddRange(DataOptions.Select(value => ProtobufUtil.ToProtoDataOption(value)));
            }

            if (SupportedFeatures != null)
            {
                request.features.AddRange(SupportedFeatures.Select(value => new GFeature { name = value }));
            }

            if (!string.IsNullOrEmpty(MobileNetworkName))
            {
                request.mobile_network_name = MobileNetworkName;
            }

            if (!string.IsNullOrEmpty(ClientIP))
            {
                request.client_ip = ClientIP;
            }

            // external_info is created when either id is non-empty, and the other id is copied as
            // it stands, so a GroupId of "g1" with a null UserId sends group_id "g1" and a null
            // user_id.
            if(!string.IsNullOrEmpty(GroupId) || !string.IsNullOrEmpty(UserId))
            {
                request.external_info = new GExternalInfo
                {                     
                    group_id = GroupId,
                    user_id = UserId 
                };
            }

            // Runs after every other field is set and gets the request by ref, so anything it
            // writes overrides the values above, and the returned object is whatever request
            // refers to afterwards. LogOnParameter must be set before GetData, because it is
            // called without a null check.
            LogOnParameter.FillProto(ref request);

            return request;
        }
    }
}
