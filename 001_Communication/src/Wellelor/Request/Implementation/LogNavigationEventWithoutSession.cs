/*
 * Builds the navigation log request used before a session exists. Device id, language, platform,
 * product, client app and client time identify the caller instead of a session token, and each log
 * item becomes a GLogNavigation in list order. It goes out on the
 * "LogNavigationEventBeforeSession" path with IsSessionDependant false.
 */
using System.Collections.Generic;
using System.Globalization;
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;

namespace Communication.Wellelor.Request.Implementation
{
    internal class LogNavigationEventWithoutSession : BaseRequest
    {
        public LogNavigationEventWithoutSession()
        {
            LogItems = new List<Parameters.LogItem>();
        }

        public virtual IList<Parameters.LogItem> LogItems { get; }

        public virtual string ClientApp { private get; set; }

        public virtual System.DateTime ClientTime { private get; set; }

        public virtual string DeviceId { private get; set; }

        public virtual string Language { private get; set; }

        public virtual PlatformType Platform { private get; set; }

        /// <summary>
        /// Converted by ProtobufUtilImpl.ToProtoProduct, whereas LogOn sends its product as a plain
        /// name string.
        /// </summary>
        public virtual Wellelor.Model.Product Product { private get; set; }

        public override Exclusivity Exclusivity { get { return Exclusivity.None; } }

        public override bool IsSessionDependant { get { return false; } }

        public override string Path { get { return "LogNavigationEventBeforeSession"; } }

        public override SequentialType SequentialType { get { return SequentialType.NotSequential; } }

        public override IExtensible GetData()
        {
            // ClientTime and each item's EventTime use the same invariant "yyyy-MM-ddTHH:mm:ss"
            // form, so both lose fractions of a second and carry no time zone.
            var request = new LogNavigationEventBeforeSessionRequest
            {
                product = ProtobufUtilImpl.ToProtoProduct(Product),
                language_code = Language,
                device_id = DeviceId,
                platform = ProtobufUtil.ToProtoPlatform(Platform),
                client_app = new GClientApp
                {
                    name = ClientApp
                },
                current_time = ClientTime.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)
            };

            foreach (var logItem in LogItems)
            {
                // Think time is rounded to the nearest whole second with ties to even, as in
                // LogNavigationEvent. A ThinkDuration above Int32.MaxValue seconds makes
                // Convert.ToInt32 throw OverflowException.
                var item = new GLogNavigation
                {
                    event_time = logItem.EventTime.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture),
                    destination = logItem.Destination,
                    @event = logItem.Event,
                    event_selected_option = logItem.EventSelectedOption,
                    source = logItem.Source,
                    think_time_sec = System.Convert.ToInt32(logItem.ThinkDuration.TotalSeconds)
                };

                request.log_item.Add(item);
            }

            return request;
        }
    }
}
