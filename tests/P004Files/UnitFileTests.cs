/*
 * Exercises File > Export > Unit setting files against a real directory. OnCardDrive bind-mounts a
 * fresh temporary directory on a mount point named p004files-QD81DL96. The test saves a project,
 * drops it on the main window and clicks the export item; Ui handles the message boxes,
 * UnsupportedFunctionExportForm and UnitFileExpoertForm. The first test exports twice and checks
 * the overwrite prompt, the success message and the files written under SYSTEM/CFG. The second
 * expects the failure message when the report has no workbook. Run asserts a zero exit code, so
 * mount and umount must succeed for these tests to pass.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using Xunit;

namespace HSDL.Tests.P004Files
{
    /// <summary>File > Export > Unit setting files: the drive list, UnitFileExpoertForm, SettingFileBinOut.UnitSettingFileSave.</summary>
    [Collection("P005 DataManager")]
    public class UnitFileTests
    {
        private static void Run(string file, string args)
        {
            // Starts the command directly, without the shell, and waits for it, so a failed mount
            // stops the test before the body runs.
            using (Process p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false }))
            {
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
        }

        /// <summary>Runs the body with a card drive: under Mono a drive is a mount point (of a disk file system), and the form picks the one named QD81DL96.</summary>
        private static void OnCardDrive(Action<string> body)
        {
            string card = Path.Combine(Path.GetTempPath(), "p004files-QD81DL96"), disk = Path.Combine(Path.GetTempPath(), "p004files-disk");
            // The disk directory is recreated empty, so files from an earlier run cannot show up
            // in the listing check.
            if (Directory.Exists(disk)) Directory.Delete(disk, true);
            Directory.CreateDirectory(disk);
            Directory.CreateDirectory(card);
            // With the bind mount, whatever the export writes into the card mount point lands in
            // disk, which the body receives.
            Run("mount", "--bind " + disk + " " + card);
            try
            {
                body(disk);
            }
            finally
            {
                // Unmounted even when the body failed; the mount-point directory itself stays.
                Run("umount", card);
            }
        }

        [Fact]
        public void UnitSettingFilesAreWrittenToTheCardDrive()
        {
            OnCardDrive(disk =>
            {
                SettingData settings = ProjectFileTests.Sample("U");
                // the report's workbook, as the Excel linkage leaves it: the program's template beside the exe
                settings.ReportSettingDataArray[0].ReportExcelData.ExcelEditFile = File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(typeof(BaseForm).Assembly.Location), FileMenuTests.Text("XlsFileName")));
                string project = Path.Combine(Path.GetTempPath(), "p004files-unit.dlp");
                ProjectFileTests.Save(settings, project);
                Ui.Run(() =>
                {
                    Ui ui = new Ui().Answer(DialogResult.OK, DialogResult.OK, DialogResult.OK, DialogResult.OK, DialogResult.Yes);
                    using (ui.On<UnsupportedFunctionExportForm>(f => f.DialogResult = DialogResult.OK)
                        .On<UnitFileExpoertForm>(f =>
                        {
                            for (int i = 0; i < 2; i++) // the second export onto the same drive asks to overwrite, then writes
                            {
                                int shown = ui.Messages.Count;
                                Ui.Get<Button>(f, "btnExport").PerformClick();
                                // Waits until the form's create flag is cleared and the new
                                // messages have arrived. The first pass (i = 0) waits for 2
                                // messages; the second (i = 1) waits for 3, the extra one being
                                // the overwrite question.
                                Ui.WaitFor(() => !f.nowSettingDataCreateFlg && ui.Messages.Count == shown + 2 + i);
                            }
                            f.Close();
                        }))
                    {
                        FileMenuTests.WithBaseForm(form =>
                        {
                            FileMenuTests.Drop(form, project);
                            Ui.Get<ToolStripMenuItem>(form, "menuExportUnitFile").PerformClick();
                        });
                        // Equal requires exactly two messages after the first four: the overwrite
                        // question, then success.
                        Assert.Equal(new[] { "UnitFileExportConfirmOverwriteMessage", "UnitFileExportSuccessMessage" }.Select(FileMenuTests.Text), ui.Messages.Skip(4));
                    }
                });
                // The files are listed relative to SYSTEM/CFG of the bind source, and sorted
                // ordinally so the order does not depend on culture.
                string cfg = Path.Combine(disk, "SYSTEM", "CFG");
                // The numbers follow the sample's slots, counted from 1: logging slot 0 gives
                // LOG01, event slot 2 gives EVT03, and report slot 0 gives REP01 and REP01.XLS.
                Assert.Equal(new[] { "EVENT/EVT03.CFG", "EXCEL/REP01.XLS", "FILES.LST", "LOGGING/LOG01.CFG", "PROJECT.DLP", "REPORT/REP01.CFG", "SYSTEM.CFG" },
                    Directory.GetFiles(cfg, "*", SearchOption.AllDirectories).Select(f => f.Substring(cfg.Length + 1)).OrderBy(f => f, StringComparer.Ordinal));
            });
        }

        /// <summary>A report never laid out has no workbook, so the files cannot be made: the form says the export failed.</summary>
        [Fact]
        public void ExportThatFailsSaysSoInsteadOfSuccess()
        {
            OnCardDrive(disk =>
            {
                string project = Path.Combine(Path.GetTempPath(), "p004files-unitfail.dlp");
                // Sample("F") sets no ExcelEditFile on its report, which is what makes this export
                // fail.
                ProjectFileTests.Save(ProjectFileTests.Sample("F"), project);
                Ui.Run(() =>
                {
                    // All answers are OK; unlike the success test, no Yes is queued.
                    Ui ui = new Ui().Answer(DialogResult.OK, DialogResult.OK, DialogResult.OK, DialogResult.OK, DialogResult.OK);
                    using (ui.On<UnsupportedFunctionExportForm>(f => f.DialogResult = DialogResult.OK)
                        .On<UnitFileExpoertForm>(f =>
                        {
                            int shown = ui.Messages.Count;
                            Ui.Get<Button>(f, "btnExport").PerformClick();
                            Ui.WaitFor(() => !f.nowSettingDataCreateFlg && ui.Messages.Count == shown + 2); // the confirmation, then the result
                            f.Close();
                        }))
                    {
                        FileMenuTests.WithBaseForm(form =>
                        {
                            FileMenuTests.Drop(form, project);
                            Ui.Get<ToolStripMenuItem>(form, "menuExportUnitFile").PerformClick();
                        });
                        // The last message recorded must be the failure message, not the success
                        // one.
                        Assert.Equal(FileMenuTests.Text("UnitFileExportFailedInDriveMessage"), ui.Messages.Last());
                    }
                });
            });
        }
    }
}
