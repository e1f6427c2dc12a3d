// Stand-in for Android.OS.Process: a kill is recorded, not carried out, so the host process lives on.
using System.Collections.Generic;

namespace Android.OS
{
    public partial class Process : Java.Lang.Object
    {
        public static List<int> KilledProcesses { get; } = new List<int>();

        public static int MyPid() => System.Environment.ProcessId;

        public static void KillProcess(int pid)
        {
            lock (KilledProcesses) KilledProcesses.Add(pid);
        }
    }
}
