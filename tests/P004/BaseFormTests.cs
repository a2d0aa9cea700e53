/*
 * Tests drive the main window on the tests' UI thread through Ui.Run, with MainWindow.Open showing
 * a new project and then resetting the singletons it touched. Values read inside a window callback
 * are stored in locals and asserted only after the window is gone. Ui answers the message boxes
 * and records their texts in ui.Messages. The first test reads the menus and tree and closes an
 * edited project. The second saves an edited project to a temp file and loads it back through
 * SettingFileBinOut. The third holds the five start slots and then calls Program.Main through
 * reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using static HSDL.Tests.P004Logging.LoggingPageTests;
using Xunit;

namespace HSDL.Tests.P004
{
    /// <summary>The main window as Program.Main opens it.</summary>
    public class BaseFormTests
    {
        /// <summary>On a new project the window shows its menus and the settings tree with readable labels; after an
        /// edit, closing asks to save and "Cancel" keeps the window open.</summary>
        [Fact]
        public void MainWindowShowsMenusAndTreeAndAsksToSaveAnEditOnClose()
        {
            // closedOnCancel starts true, so the final assertion fails if the callback never
            // reaches its assignment.
            string[] menus = null, nodes = null;
            bool closedOnCancel = true;
            Ui.Run(() =>
            {
                // Each message box is answered with Cancel, so the save question raised by
                // form.Close keeps the window.
                using (Ui ui = new Ui().Answer(DialogResult.Cancel))
                {
                    MainWindow.Open(ui, form =>
                    {
                        menus = Ui.Get<MenuStrip>(form, "menuStrip").Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
                        nodes = Ui.Get<TreeView>(form, "treeView").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                        Control comment = Ui.All(form).First(c => c.Name == "txtComment");
                        // Changing the comment gives Close something to ask about saving.
                        comment.Text = "line 7";
                        MainWindow.Select(form, nodes[0]);
                        form.Close();
                        // DoEvents lets the close, and the save question it raises, run before the
                        // window's state is read.
                        Application.DoEvents();
                        // The window counts as closed when it is either disposed or hidden; with
                        // Cancel it must be neither.
                        closedOnCancel = form.IsDisposed || !form.Visible;
                    });
                    // Only the save question on form.Close is counted. MainWindow.Open clears both
                    // IsChanged flags before its own close, so that close adds no message.
                    Assert.Single(ui.Messages);
                }
            });
            // The menu strip's top-level items, and the child nodes of the tree's first root node.
            Assert.Equal(5, menus.Length);
            Assert.All(menus, m => Assert.False(string.IsNullOrWhiteSpace(m)));
            Assert.Equal(4, nodes.Length);
            Assert.All(nodes, n => Assert.False(string.IsNullOrWhiteSpace(n)));
            Assert.False(closedOnCancel);
        }

        /// <summary>After an editor left with Cancel (a new report setting on its Interval or Layout page), a comment edit on the
        /// Project page and Project > Save project: the saved file carries no assert record.</summary>
        [Fact]
        public void SaveProjectAfterAPageEditWritesNoAssertRecord()
        {
            // A unique temp name ("N" gives the Guid's 32 hex digits with no hyphens) with the
            // project extension; finally deletes it.
            string path = Path.Combine(Path.GetTempPath(), "hsdl-save-" + Guid.NewGuid().ToString("N") + ".dlp");
            try
            {
                Ui.Run(() =>
                {
                    using (Ui ui = new Ui())
                    {
                        MainWindow.Open(ui, form =>
                        {
                            // SelectNode comes from LoggingPageTests through the using static
                            // directive.
                            SelectNode(form, FormType.ReportSummary);
                            foreach (string page in new[] { "Interval", "Layout" })
                            {
                                // Each pass adds a new report setting, whose editor becomes the
                                // form's activeForm.
                                Ui.Get<ToolStripButton>(form, "btnAddItem").PerformClick();
                                Control editor = Ui.Get<Control>(form, "activeForm");
                                // On the Layout pass, btnNext moves the editor one page on before
                                // Cancel is pressed.
                                if (page == "Layout") Click(editor, "btnNext");
                                Click(editor, "btnCancel");
                            }
                            SelectNode(form, FormType.Project);
                            Ui.All(form).First(c => c.Name == "txtComment").Text = "line 7";
                            // Setting ProjectPath beforehand points Save project at the temp file.
                            AppManager.GetInstance().ProjectPath = path;
                            Ui.Get<ToolStripMenuItem>(form, "menuSaveProject").PerformClick();
                            Application.DoEvents();
                        });
                        // By this point MainWindow.Open has reinitialised DataManager, so these
                        // asserts see only what ProjectFileOpen read back from the file.
                        SettingFileBinOut.GetInstance().ProjectFileOpen(path);
                        Assert.Equal("line 7", DataManager.GetInstance().SettingData.StrComment);
                        // Zero assert records means neither canceled editor left one in the saved
                        // project.
                        Assert.Equal(0, DataManager.GetInstance().AttachedData.AssertData.IAssertCount);
                    }
                });
            }
            finally
            {
                // Removes the file and resets DataManager even when an assertion fails, so later
                // tests start from a new project.
                File.Delete(path);
                DataManager.GetInstance().Initilize();
            }
        }

        /// <summary>While five instances hold the start slots, a sixth start shows the program's own message and does not
        /// open a window. (Mono's named mutexes are per process: the five are held by threads of this process.)</summary>
        [Fact]
        public void SixthStartIsRefusedWithTheProgramsMessage()
        {
            // The prefix comes from a non-public static resource property; the five slot names are
            // that prefix plus 0 to 4.
            string prefix = (string)typeof(AppManager).Assembly.GetType("GalleRex.QD81DL96.HSDLUtil.Properties.Resources")
                .GetProperty("RunApplicationCountLimitMutexPrefixName", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            // held counts down once as each thread owns its mutex; release keeps every thread
            // holding it until the test ends.
            using (ManualResetEvent release = new ManualResetEvent(false))
            using (CountdownEvent held = new CountdownEvent(5))
            {
                for (int i = 0; i < 5; i++)
                {
                    string name = prefix + i;
                    // One thread per mutex, because a mutex created with initial ownership must be
                    // released by the thread that owns it.
                    new Thread(() =>
                    {
                        using (Mutex m = new Mutex(true, name))
                        {
                            held.Signal();
                            release.WaitOne();
                            m.ReleaseMutex();
                        }
                    }).Start();
                }
                // Main must not run until all five slots are held.
                held.Wait();
                try
                {
                    Ui.Run(() =>
                    {
                        using (Ui ui = new Ui())
                        {
                            Type program = typeof(BaseForm).Assembly.GetType("GalleRex.QD81DL96.HSDLUtil.Program");
                            // Main runs with empty arguments. With every slot taken, it is
                            // expected to show the limit message and return without opening a
                            // BaseForm.
                            program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new string[0] });
                            // Main's handlers end the process on any later exception: take them off for the other tests
                            Application.ThreadException -= (ThreadExceptionEventHandler)Delegate.CreateDelegate(typeof(ThreadExceptionEventHandler),
                                program.GetMethod("ApplicationThreadException", BindingFlags.Static | BindingFlags.NonPublic));
                            AppDomain.CurrentDomain.UnhandledException -= (UnhandledExceptionEventHandler)Delegate.CreateDelegate(typeof(UnhandledExceptionEventHandler),
                                program.GetMethod("UnhandledException", BindingFlags.Static | BindingFlags.NonPublic));
                            Assert.Single(ui.Messages);
                            // The refusal text has to mention the limit of five.
                            Assert.Contains("5", ui.Messages[0]);
                            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is BaseForm);
                        }
                    });
                }
                finally
                {
                    // Set in finally so that each thread releases its mutex and exits even after a
                    // failed assertion; otherwise the threads wait forever.
                    release.Set();
                }
            }
        }
    }
}
