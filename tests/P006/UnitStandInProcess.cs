/*
 * Starts UnitStandIn.exe from the test output folder under mono, with --cf pointing at a folder of
 * its own, and wraps the command in ip netns exec when a namespace is given. The constructor
 * blocks until the first output line reports ready, so callers connect only after that. Dispose
 * kills the process, waits for it and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace HSDL.Tests.P006
{
    // Starts stubs/UnitStandIn (the logger unit stand-in) with mono, optionally inside a network namespace,
    // on a fresh CF folder; ends that process (by its own handle) on Dispose.
    internal sealed class UnitStandInProcess : IDisposable
    {
        public readonly string CfDir = Path.Combine(Path.GetTempPath(), "p006-cf-" + Path.GetRandomFileName());
        private readonly Process proc;

        public UnitStandInProcess(string netns, params string[] options)
        {
            Directory.CreateDirectory(CfDir);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UnitStandIn.exe");
            // The options are joined with spaces and not quoted, so each one must be a single
            // word.
            string args = "\"" + exe + "\" --cf \"" + CfDir + "\" " + string.Join(" ", options);
            ProcessStartInfo psi = netns == null
                ? new ProcessStartInfo("mono", args)
                : new ProcessStartInfo("ip", "netns exec " + netns + " mono " + args);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            proc = Process.Start(psi);
            string line = proc.StandardOutput.ReadLine();
            if (line == null || !line.StartsWith("UnitStandIn ready"))
            {
                // On failure the constructor cleans up by itself, because the caller never gets an
                // object to dispose.
                Dispose();
                throw new InvalidOperationException("stand-in did not start: " + line);
            }
        }

        public void Dispose()
        {
            try { proc.Kill(); } catch (InvalidOperationException) { } catch (System.ComponentModel.Win32Exception) { }   // already exited
            proc.WaitForExit(5000);
            Directory.Delete(CfDir, true);
        }
    }
}
