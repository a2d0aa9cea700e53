using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace HSDL.Tests.P006
{
    // Two network namespaces made for the test: "pc" (10.206.0.1) and "unit" (10.206.0.2), joined by a veth pair,
    // so that broadcasts to 255.255.255.255 stay between them. RunInPc runs code on the calling thread inside the
    // pc namespace (setns on this thread only; sockets keep the namespace they were made in). Removed on Dispose.
    internal sealed class NetnsPair : IDisposable
    {
        public const string Pc = "p006pc", Unit = "p006unit";

        [DllImport("libc", SetLastError = true)]
        private static extern int setns(int fd, int nstype);
        private const int CLONE_NEWNET = 0x40000000;

        public NetnsPair()
        {
            // This removes namespaces left by an earlier run. Ip's exit code is not checked, so
            // deleting absent ones does no harm.
            Dispose();
            Ip("netns add " + Pc);
            Ip("netns add " + Unit);
            // The veth pair is made in the current namespace first, then each end is moved into
            // its own namespace.
            Ip("link add p006a type veth peer name p006b");
            Ip("link set p006a netns " + Pc);
            Ip("link set p006b netns " + Unit);
            Ip("-n " + Pc + " addr add 10.206.0.1/24 dev p006a");
            Ip("-n " + Unit + " addr add 10.206.0.2/24 dev p006b");
            foreach (string ns in new[] { Pc, Unit })
            {
                string dev = ns == Pc ? "p006a" : "p006b";
                Ip("-n " + ns + " link set lo up");
                Ip("-n " + ns + " link set " + dev + " up");
                Ip("-n " + ns + " route add default dev " + dev);
            }
        }

        public void RunInPc(Action action)
        {
            // The thread's own namespace is opened before switching, so the finally block can
            // switch back. setns acts on this thread only, hence thread-self.
            using (FileStream self = new FileStream("/proc/thread-self/ns/net", FileMode.Open, FileAccess.Read))
            using (FileStream pc = new FileStream("/var/run/netns/" + Pc, FileMode.Open, FileAccess.Read))
            {
                // With SetLastError set, GetLastWin32Error gives the errno from setns.
                if (setns((int)pc.SafeFileHandle.DangerousGetHandle(), CLONE_NEWNET) != 0)
                {
                    throw new InvalidOperationException("setns failed: " + Marshal.GetLastWin32Error());
                }
                try
                {
                    action();
                }
                finally
                {
                    // Restoring in finally keeps the test thread from staying in the pc namespace
                    // when the action throws.
                    setns((int)self.SafeFileHandle.DangerousGetHandle(), CLONE_NEWNET);
                }
            }
        }

        /// <summary>
        /// The exit code is returned but callers ignore it. Stderr is drained before WaitForExit so
        /// a full pipe cannot block the child.
        /// </summary>
        private static int Ip(string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("ip", args);
            psi.UseShellExecute = false;
            psi.RedirectStandardError = true;
            using (Process p = Process.Start(psi))
            {
                p.StandardError.ReadToEnd();
                p.WaitForExit();
                return p.ExitCode;
            }
        }

        public void Dispose()
        {
            Ip("netns del " + Pc);    // removes the veth pair with it
            Ip("netns del " + Unit);
        }
    }
}
