using Android;
using Android.Gms.Common;
using Android.Graphics.Drawables;
using Android.Printservice;
using Communication.App;
using DataModel.Configuration;
using DataModel.Solutions.Configuration;
using Java.Lang;
using static Java.Security.Cert.CertificateRevokedException;

namespace Communication.Wellelor
{
    /// <summary>
    /// Holds one process-wide setting shared by every user of this class.
    /// </summary>
    public class Communicator
    {
        /// <summary>
        /// Mutable static field defaults to true; any code can switch it at runtime.
        /// </summary>
        public static bool HttpsEnabled = true;
    }
}
