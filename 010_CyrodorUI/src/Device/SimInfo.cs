/*
 * Reports the SIM operator name from Android's TelephonyManager. Each read queries the system
 * service again rather than caching.
 */
using System;
using Android.Telephony;
using Cyrodor.UI.App;

namespace Cyrodor.UI.Device
{
    public class SimInfo : ISimInfo
    {
        private readonly AndroidApplicationContext context;

        public SimInfo(AndroidApplicationContext context)
        {
            this.context = context ?? throw new ArgumentNullException(nameof(context));
        }

        public string SimCarrier
        {
            get
            {
                var operatorName = ((TelephonyManager)context.Application.GetSystemService(Android.Content.Context.TelephonyService)).SimOperatorName;
                // Both an empty name and a null name are reported as null. Otherwise every
                // Environment.NewLine sequence is removed so the name stays on one line.
                if (string.IsNullOrEmpty(operatorName))
                {
                    return null;
                }
                return operatorName.Replace(Environment.NewLine, "");
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {

        }
    }
}
