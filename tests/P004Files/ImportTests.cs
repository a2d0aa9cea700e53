/*
 * Exercises File > Import > Project file. Each test saves a source project and a destination
 * project, drops the destination on the main window, and clicks the import item. Ui then answers
 * the open dialog with the source path and drives ImportForm through PickLoggingAndImport. The
 * first test expects the picked logging to land in slot 1, the free slot after the destination's
 * own, with nothing else copied. The second test makes the save file names collide and expects a
 * refusal and an unchanged project. Both compare the exact sequence of messages.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using Xunit;

namespace HSDL.Tests.P004Files
{
    /// <summary>File > Import > Project file: ImportForm shows the second project, the picked items go in through ImportProject.</summary>
    [Collection("P005 DataManager")]
    public class ImportTests
    {
        /// <summary>Picks the logging setting of the given number on the left (source) side, reserves it and imports.</summary>
        private static void PickLoggingAndImport(ImportForm f, int index)
        {
            // The source grid lists every setting of the second project. Rows whose column-1 cell
            // is not a SettingInformation are skipped.
            C1FlexGrid grdSrc = Ui.Get<C1FlexGrid>(f, "grdSrc");
            // Row 0 is left out of the search. First throws if the source project has no logging
            // with this index.
            int row = Enumerable.Range(1, grdSrc.Rows.Count - 1).First(r => grdSrc[r, 1] is SettingInformation
                && ((SettingInformation)grdSrc[r, 1]).SettingNodeType == SettingNodeType.LOGGING && ((SettingInformation)grdSrc[r, 1]).Index == index);
            // The order is check the row, then reserve it with btnImpReserve, then run btnImport.
            grdSrc.SetCellCheck(row, 1, CheckEnum.Checked);
            Ui.Get<Button>(f, "btnImpReserve").PerformClick();
            Ui.Get<Button>(f, "btnImport").PerformClick();
        }

        [Fact]
        public void PickedLoggingOfASecondProjectIsImportedIntoTheNextFreeSlot()
        {
            string source = Path.Combine(Path.GetTempPath(), "p004files-src.dlp"), dest = Path.Combine(Path.GetTempPath(), "p004files-dst.dlp");
            ProjectFileTests.Save(ProjectFileTests.Sample("S"), source);
            SettingData d = new SettingData();
            // The destination holds only Sample("D")'s logging, "DLOG", in slot 0. That leaves
            // slot 1 as the next free one and event slot 2 empty.
            d.LoggingSettingDataArray[0] = ProjectFileTests.Sample("D").LoggingSettingDataArray[0];
            ProjectFileTests.Save(d, dest);
            Ui.Run(() =>
            {
                using (Ui ui = new Ui().On("DialogForm", f => FileMenuTests.ChooseFile(f, source)).On<ImportForm>(f => PickLoggingAndImport(f, 0)))
                {
                    FileMenuTests.WithBaseForm(form =>
                    {
                        // Dropping the destination file makes it the open project that the import
                        // goes into.
                        FileMenuTests.Drop(form, dest);
                        Ui.Get<ToolStripMenuItem>(form, "ImportProjectFileToolStripMenuItem").PerformClick();
                        SettingData now = DataManager.GetInstance().SettingData;
                        Assert.Equal("DLOG", now.LoggingSettingDataArray[0].StrLoggingName);
                        // The imported logging must equal the source's slot 0 in every property,
                        // only moved to slot 1.
                        ProjectFileTests.AssertSame(ProjectFileTests.Sample("S").LoggingSettingDataArray[0], now.LoggingSettingDataArray[1], "Logging[1]");
                        // Only the picked logging comes across; the source's event in slot 2 stays
                        // behind.
                        Assert.Null(now.EventSettingDataArray[2]);
                    });
                    // Exactly two messages, start and complete. Any extra prompt during the import
                    // fails this.
                    Assert.Equal(new[] { FileMenuTests.Text("ImportStartMessage"), FileMenuTests.Text("ImportCompleteMessage") }, ui.Messages);
                }
            });
        }

        [Fact]
        public void ALoggingWhoseSaveFileNameIsTakenIsRefusedAndTheProjectStays()
        {
            string source = Path.Combine(Path.GetTempPath(), "p004files-src.dlp"), dest = Path.Combine(Path.GetTempPath(), "p004files-dst.dlp");
            ProjectFileTests.Save(ProjectFileTests.Sample("S"), source);
            SettingData d = new SettingData();
            d.LoggingSettingDataArray[0] = ProjectFileTests.Sample("D").LoggingSettingDataArray[0];
            d.LoggingSettingDataArray[0].LoggingSaveData.StrFileName = "SLOG"; // the source logging's save file name
            // Sample("S") saves its logging under "SLOG", so the destination's renamed logging now
            // collides with it.
            ProjectFileTests.Save(d, dest);
            Ui.Run(() =>
            {
                using (Ui ui = new Ui().On("DialogForm", f => FileMenuTests.ChooseFile(f, source)).On<ImportForm>(f =>
                {
                    PickLoggingAndImport(f, 0);
                    Ui.Get<Button>(f, "btnCancel").PerformClick(); // the refused import leaves the form open
                }))
                {
                    FileMenuTests.WithBaseForm(form =>
                    {
                        FileMenuTests.Drop(form, dest);
                        Ui.Get<ToolStripMenuItem>(form, "ImportProjectFileToolStripMenuItem").PerformClick();
                        // After the refusal, slot 1 is still empty and nothing was imported.
                        Assert.Null(DataManager.GetInstance().SettingData.LoggingSettingDataArray[1]);
                    });
                    // The failure message names both loggings as their number and name: 01:SLOG
                    // from the source and 01:DLOG from the destination, each in slot 0 shown as
                    // 01.
                    Assert.Equal(new[] { FileMenuTests.Text("ImportStartMessage"),
                        string.Format(FileMenuTests.Text("ImportText_ImportFailed_SavedFileNameOverlapOfLoggingMessage"), "01:SLOG", "01:DLOG"),
                        FileMenuTests.Text("ImportCancelMessage") }, ui.Messages);
                }
            });
        }
    }
}
