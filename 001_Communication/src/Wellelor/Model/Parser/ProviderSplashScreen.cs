/*
 * Builds a ProviderSplashScreen from its message and returns null when the message is null.
 */
using Communication.Wellelor.Request;
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Model.Parser
{
    class ProviderSplashScreen
    {
        public virtual Communication.Wellelor.Model.ProviderSplashScreen Parse(GSplashScreen proto)
        {
            if (proto == null)
            {
                return null;
            }
            
            // Each Use flag tells whether its value applies. The two frequencies count only when
            // above zero, so 0 hours gives UseFrequencyHours false. The close delay counts
            // whenever the message specifies it, even when it is 0.
            var model = new Communication.Wellelor.Model.ProviderSplashScreen()
            {
                FrequencyHours = proto.appearance_frequency_hours,
                UseFrequencyHours = proto.appearance_frequency_hours > 0,
                FrequencyTimesAppOpened = proto.appearance_frequency_nb_times_app_opened,
                UseFrequencyTimesAppOpened = proto.appearance_frequency_nb_times_app_opened > 0,
                SplashScreenImage = new Image().Parse(proto.img),
                ButtonProperties = new ButtonProperties().Parse(proto.buttonProperties),
                AutoContinueDelayMillis = proto.automatic_close_time_millis,
                UseAutoContinueDelayMillis = proto.automatic_close_time_millisSpecified
            };

            return model;
        }
    }
}
