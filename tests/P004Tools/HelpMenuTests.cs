using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using HSDL.Tests.P004;
using HSDL.Tests.P004Files;
using Microsoft.Win32;
using Xunit;

namespace HSDL.Tests.P004Tools
{
    /// <summary>The main window's Help menu (version, user's manual, web page) and Tool > ML viewer.</summary>
    [Collection("P005 DataManager")]
    public class HelpMenuTests
    {
        /// <summary>
        /// The tests write values under both keys in LocalMachine and delete them in finally
        /// blocks, so a run starts without them.
        /// </summary>
        private const string CurrentVersionKey = @"SOFTWARE\MELVIRIX\SWnDN-DLUTL\CurrentVersion";
        private const string ViewerAppKey = @"SOFTWARE\MELVIRIX\SWnDNN-VIEWER\App";
        /// <summary>
        /// Holds the scripts, the manual files and started.txt, and Reset wipes it at the start of
        /// each test.
        /// </summary>
        private static readonly string Dir = Path.Combine(Path.GetTempPath(), "p004tools-help");

        /// <summary>A shell script that notes each start (its path and arguments) in started.txt, as a viewer or browser would open.</summary>
        private static string Script(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // The script appends "$0 $*", its own path and then its arguments, to started.txt.
            // Started with no arguments it writes the path plus a trailing space, which Started
            // trims away.
            File.WriteAllText(path, "#!/bin/sh\necho \"$0 $*\" >> " + Path.Combine(Dir, "started.txt") + "\n");
            // Marks the script executable and waits for chmod to finish, so the returned path can
            // be started right away.
            Process.Start("chmod", "+x " + path).WaitForExit();
            return path;
        }

        /// <summary>Waits for the started program's note.</summary>
        private static string Started()
        {
            string log = Path.Combine(Dir, "started.txt");
            // Polls every 100 ms up to 100 times, about ten seconds, and returns null if no note
            // appears, so the comparison that follows fails rather than blocking the test.
            for (int i = 0; i < 100 && !File.Exists(log); i++) Thread.Sleep(100);
            return File.Exists(log) ? File.ReadAllText(log).Trim() : null;
        }

        /// <summary>Clicks the main window's menu item (as the user does) and returns the message boxes shown.</summary>
        private static string[] Click(string item, Action<Ui> answer = null)
        {
            string[] messages = null;
            // The answer handlers are registered on the Ui before the main window opens, so
            // dialogs raised by the click are already handled. The messages are read once
            // MainWindow.Open returns.
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    if (answer != null) answer(ui);
                    MainWindow.Open(ui, main => Ui.Get<ToolStripMenuItem>(main, item).PerformClick());
                    messages = ui.Messages.ToArray();
                }
            });
            return messages;
        }

        private static void SetValue(RegistryKey hive, string key, string name, string value)
        {
            using (RegistryKey k = hive.CreateSubKey(key))
            {
                // Passing false to DeleteValue means no exception when the value is absent, so
                // null can be passed to clear a value whether or not it exists.
                if (value == null) k.DeleteValue(name, false);
                else k.SetValue(name, value);
            }
        }

        private static void Reset()
        {
            // A recursive delete drops the started.txt left by an earlier test, so Started cannot
            // return an old note.
            if (Directory.Exists(Dir)) Directory.Delete(Dir, true);
            Directory.CreateDirectory(Dir);
        }

        [Fact]
        public void VersionDialogShowsTheProductAndTheAssemblysVersion()
        {
            string[] texts = null;
            // The handler collects the dialog's label texts and closes it so the menu click can
            // complete.
            Click("menuVersion", ui => ui.On<VersionForm>(v => { texts = Ui.All(v).OfType<Label>().Select(l => l.Text).ToArray(); v.Close(); }));
            Assembly exe = typeof(VersionForm).Assembly;
            Version version = exe.GetName().Version;
            Assert.Contains(exe.GetCustomAttribute<AssemblyProductAttribute>().Product, texts);
            // Only Major, Minor and Build go into the format, so the Revision of the assembly
            // version is not part of the expected text.
            Assert.Contains(string.Format(FileMenuTests.Text("VersionFormAssemblyVersionFormat"), version.Major, version.Minor, version.Build), texts);
        }

        [Fact]
        public void ViewerStartsWhatTheRegistryNamesOrSaysItIsNotInstalled()
        {
            Reset();
            try
            {
                // With no File Location value the click shows exactly one message, the
                // not-installed text.
                SetValue(Registry.LocalMachine, ViewerAppKey, "File Location", null);
                Assert.Equal(new[] { FileMenuTests.Text("VIEWER_VIEWER_NOT_INSTALLED") }, Click("menuMLViewer"));
                string viewer = Script(Path.Combine(Dir, "viewer", "mlviewer.sh"));
                SetValue(Registry.LocalMachine, ViewerAppKey, "File Location", viewer);
                // Once the value names the script, no message box appears and the note is the bare
                // script path, since it is started with no arguments.
                Assert.Empty(Click("menuMLViewer"));
                Assert.Equal(viewer, Started());
            }
            finally
            {
                SetValue(Registry.LocalMachine, ViewerAppKey, "File Location", null);
            }
        }

        /// <summary>The manual is the newest "ManualName1*.pdf" in the Manual folder under InstallPath, opened with the program
        /// associated with .pdf (here a script registered as Excel's setup registers .xls).</summary>
        [Fact]
        public void ManualOpensTheFileTheRegistryNamesOrSaysThereIsNone()
        {
            Reset();
            try
            {
                // Without ManualName1 the click shows only the no-manual message.
                SetValue(Registry.LocalMachine, CurrentVersionKey, "ManualName1", null);
                Assert.Equal(new[] { FileMenuTests.Text("VIEWER_MANUAL_FILE_NONE") }, Click("menuOpenUsersManual"));
                Directory.CreateDirectory(Path.Combine(Dir, "Manual"));
                // SH081234A.pdf and SH081234B.pdf both begin with the ManualName1 value set below,
                // and the assertion expects B to be the one opened.
                File.WriteAllText(Path.Combine(Dir, "Manual", "SH081234A.pdf"), "%PDF");
                string manual = Path.Combine(Dir, "Manual", "SH081234B.pdf");
                File.WriteAllText(manual, "%PDF");
                string viewer = Script(Path.Combine(Dir, "viewer", "pdfviewer.sh"));
                // InstallPath is stored with a trailing separator, so the Manual folder name is
                // appended to it directly.
                SetValue(Registry.LocalMachine, CurrentVersionKey, "InstallPath", Dir + Path.DirectorySeparatorChar);
                SetValue(Registry.LocalMachine, CurrentVersionKey, "ManualName1", "SH081234");
                // The default value of .pdf names a class, and that class's open command passes
                // the file as %1, so the script's note is the viewer path, a space and the manual
                // path.
                SetValue(Registry.ClassesRoot, ".pdf", "", "p004tools.manual");
                SetValue(Registry.ClassesRoot, @"p004tools.manual\shell\open\command", "", "\"" + viewer + "\" \"%1\"");
                Assert.Empty(Click("menuOpenUsersManual"));
                Assert.Equal(viewer + " " + manual, Started());
            }
            finally
            {
                // DeleteSubKeyTree with false does not throw when a key is missing, so the cleanup
                // also runs when the test stopped before creating the keys.
                SetValue(Registry.LocalMachine, CurrentVersionKey, "InstallPath", null);
                SetValue(Registry.LocalMachine, CurrentVersionKey, "ManualName1", null);
                Registry.ClassesRoot.DeleteSubKeyTree(".pdf", false);
                Registry.ClassesRoot.DeleteSubKeyTree("p004tools.manual", false);
            }
        }

        [Fact]
        public void WebPageMenuOpensTheHomePageTheRegistryNames()
        {
            Reset();
            // The script is made before the try block because the finally block only clears the
            // registry value.
            string page = Script(Path.Combine(Dir, "web", "homepage.sh"));
            try
            {
                SetValue(Registry.LocalMachine, CurrentVersionKey, "HomePage", page);
                string shown = null;
                Assert.Empty(Click("menuMelfansWeb", ui => ui.On<MelfanswebForm>(f =>
                {
                    shown = string.Join(" ", Ui.All(f).OfType<Label>().Select(l => l.Text));
                    // Finds the confirming button by its DialogResult. The test expects the page
                    // to be started only after this click.
                    Ui.All(f).OfType<Button>().First(b => b.DialogResult == DialogResult.OK).PerformClick();
                })));
                // The registry value itself appears in the dialog's label text.
                Assert.Contains(page, shown);
                Assert.Equal(page, Started());
            }
            finally
            {
                SetValue(Registry.LocalMachine, CurrentVersionKey, "HomePage", null);
            }
        }
    }
}
