/*
 * Supplies the Cast framework's options. It names the receiver app from a static property and
 * keeps the receiver app running when a session ends.
 */
using Android.Content;
using Android.Gms.Cast.Framework;
using System;
using System.Collections.Generic;

namespace Cyrodor.Chromecast.Model
{
    [Android.Runtime.Register("Cyrodor/Chromecast/Android/API/Model/CastOptionsProvider")]
    public class CastOptionsProvider : Java.Lang.Object, IOptionsProvider
    {
        /// <summary>
        /// Must be set before the framework asks for options; it is read only inside
        /// GetCastOptions.
        /// </summary>
        public static string ReceiverAppId { get; set; }

        public IList<SessionProvider> GetAdditionalSessionProviders(global::Android.Content.Context appContext)
        {
            return null;
        }

        public CastOptions GetCastOptions(global::Android.Content.Context appContext)
        {
            var builder = new CastOptions.Builder();
            builder
                .SetReceiverApplicationId(ReceiverAppId)
                .SetStopReceiverApplicationWhenEndingSession(false);
            return builder.Build();
        }
    }
}
