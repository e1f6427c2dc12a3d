using Android;
using Java.Lang;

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
