/*
 * Drives the converter's MainForm in-process. Each test writes input files with Bin into its own
 * temporary folder, opens the form inside Ui.Run and works it through its buttons, context menu
 * and grid. It then asserts on the grid cells, the form's private cnvList, the messages and the
 * files written. The constructor and Dispose both delete the option registry key, so every test
 * starts from default options and leaves none behind. xUnit creates a new instance, and so a new
 * folder, for each test. The shared collection name keeps these tests from running at the same
 * time as the option-dialog tests, which use the same forms and clipboard.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Ctrl;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Info;
using Microsoft.Win32;
using Xunit;

namespace HSDL.Tests.P002
{
    /// <summary>The jobs of HSDLFileCnvUtil, through MainForm as the program joins them.</summary>
    [Collection("P002 forms")]
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID per instance means no test's files collide with another's; Dispose removes
        /// the folder recursively.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "p002-" + Guid.NewGuid().ToString("N"));

        /// <summary>Where the program keeps its options (file-backed under Mono).</summary>
        private const string OptionKey = @"Software\Example Vendor Ltd.\HSDLFileCnvUtil";

        public MainFormTests()
        {
            Directory.CreateDirectory(dir);
            // Passing false means no exception is thrown when the key does not exist yet.
            Registry.CurrentUser.DeleteSubKeyTree(OptionKey, false);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
            Registry.CurrentUser.DeleteSubKeyTree(OptionKey, false);
        }

        private string Path_(string name) { return Path.Combine(dir, name); }

        /// <summary>Opens MainForm, runs the job, then closes it, answering the exit confirmation.</summary>
        private static void WithMainForm(Ui ui, Action<MainForm> job)
        {
            MainForm form = new MainForm();
            form.Show();
            // The job runs only after the form reports it is loaded, so it sees the form in the
            // state its load left it.
            Ui.WaitFor(() => form.IsLoaded);
            job(form);
            // Close goes through the form's closing path, which asks for confirmation while files
            // are listed. Dispose then frees the form even if the close was refused.
            form.Close();
            form.Dispose();
        }

        private static C1FlexGrid Grid(MainForm form) { return Ui.Get<C1FlexGrid>(form, "cnvGrid"); }
        /// <summary>
        /// Reads the form's private list so that tests can check the stored paths directly rather
        /// than the cell text.
        /// </summary>
        private static List<CnvFileInfo> List(MainForm form) { return Ui.Get<List<CnvFileInfo>>(form, "cnvList"); }
        private static void Click(MainForm form, string button) { Ui.Get<Button>(form, button).PerformClick(); }
        private static void Menu(MainForm form, string item) { Ui.Get<ToolStripMenuItem>(form, item).PerformClick(); }

        private static void Drop(MainForm form, params string[] files)
        {
            // Calls the grid's protected OnDragDrop with a FileDrop payload, the data a file drag
            // carries, so the form's drop handler runs without a real drag.
            DataObject data = new DataObject(DataFormats.FileDrop, files);
            Ui.Call(Grid(form), "OnDragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        [Fact]
        public void DroppedBinFilesAreListedAndOthersReported()
        {
            string a = Path_("b.BIN"), b = Path_("a.bin"), text = Path_("note.txt");
            Bin.Data(a, 1);
            Bin.Data(b, 1);
            File.WriteAllText(text, "x");
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    WithMainForm(ui, form =>
                    {
                        // Four paths are dropped and two cannot be used: the text file and a path
                        // that does not exist. Together they give one combined message, not one
                        // per file.
                        Drop(form, a, b, text, Path_("missing.BIN"));
                        Assert.Equal(new[] { "Some files were not added (not found, not a .BIN file, path too long, already in the list, or more than 256 files)." }, ui.Messages);
                        C1FlexGrid grid = Grid(form);
                        // Rows follow the file name, not the drop order, so a.bin, dropped second,
                        // is row 1. The output column swaps the extension for an upper-case .CSV,
                        // and column 0 numbers the rows with three digits.
                        Assert.Equal(b, grid[1, 1]);
                        Assert.Equal(Path_("a.CSV"), grid[1, 2]);
                        Assert.Equal(a, grid[2, 1]);
                        Assert.Equal("002", grid[2, 0]);
                        // Row 3 stays empty, so neither rejected file was listed.
                        Assert.Equal(string.Empty, grid[3, 1]);
                    });
                }
            });
        }

        [Fact]
        public void AddButtonListsTheChosenFile()
        {
            string a = Path_("a.BIN");
            Bin.Data(a, 1);
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    ui.On("DialogForm", d =>
                    {
                        // The dialog's editable combo box takes the path, and pressing OK or Open
                        // then acts as a user choosing that file.
                        d.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = a;
                        d.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.OK || b.Text == "Open").PerformClick();
                    });
                    WithMainForm(ui, form =>
                    {
                        Click(form, "addButton");
                        Assert.Equal(new[] { a }, List(form).Select(i => i.BinFilePath));
                        Assert.Equal(Path_("a.CSV"), Grid(form)[1, 2]);
                        Assert.Empty(ui.Messages);
                    });
                }
            });
        }

        [Fact]
        public void OptionsSetInTheDialogsAreKeptInTheRegistry()
        {
            List<string> shown = new List<string>();
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    ui.On<OptionForm>(o =>
                    {
                        C1FlexGrid grid = Ui.Get<C1FlexGrid>(o, "outputFormatGrid");
                        // Row 1 is the BIT format, and row 6 is the FLOAT format, as the
                        // DataType.Float assertions below show. Column 2 holds the cell button
                        // that opens each sub-dialog, and the handlers below answer those dialogs.
                        Ui.Call(o, "outputFormatGrid_CellButtonClick", grid, new RowColEventArgs(1, 2));
                        Ui.Call(o, "outputFormatGrid_CellButtonClick", grid, new RowColEventArgs(6, 2));
                        // The grid is read while the option dialog is still open, to check the
                        // text each sub-dialog wrote back before OK saves it.
                        shown.Add((string)grid[1, 1]);
                        shown.Add((string)grid[6, 1]);
                        Ui.Get<Button>(o, "okButton").PerformClick();
                    });
                    ui.On<OutputFormatBitForm>(b =>
                    {
                        Ui.Get<CustomRadioButton>(b, "bitSpecifyRadioButton").PerformClick();
                        Ui.Get<TextBox>(b, "bitOnTextBox").Text = "H";
                        Ui.Get<TextBox>(b, "bitOffTextBox").Text = "L";
                        Ui.Get<Button>(b, "okButton").PerformClick();
                    });
                    ui.On<OutputFormatNumberForm>(n =>
                    {
                        Assert.False(Ui.Get<CustomRadioButton>(n, "numberHexadecimalRadioButton").Enabled);
                        Ui.Get<CustomRadioButton>(n, "numberExponentialRadioButton").PerformClick();
                        Ui.Get<TextBox>(n, "numberDigitTextBox").Text = "3";
                        Ui.Get<Button>(n, "okButton").PerformClick();
                    });
                    WithMainForm(ui, form => Click(form, "optionButton"));
                    Assert.Empty(ui.Messages);
                }
            });
            Assert.Equal(new[] { "ON=H;OFF=L", "EXP.3" }, shown);
            // Replacing the options with new defaults before reloading proves that the values came
            // from the registry and not from what the dialog left in memory.
            AppManager.Instance.RegistryInfo.OptionInfo = new OptionInfo();
            AppUtil.LoadRegistry();
            OptionInfo option = AppManager.Instance.RegistryInfo.OptionInfo;
            Assert.Equal(OutputFormatBitType.Specify, option.OutputFormatBitInfo.OutputFormatBitType);
            Assert.Equal("H", option.OutputFormatBitInfo.BitOnText);
            Assert.Equal("L", option.OutputFormatBitInfo.BitOffText);
            Assert.Equal(OutputFormatNumberType.Exponential, option.OutputFormatNumberInfoMap[DataType.Float].OutputFormatNumberType);
            Assert.Equal(3, option.OutputFormatNumberInfoMap[DataType.Float].NumberDigit);
            // Double, the row not edited, keeps its Decimal type.
            Assert.Equal(OutputFormatNumberType.Decimal, option.OutputFormatNumberInfoMap[DataType.Double].OutputFormatNumberType);
        }

        [Fact]
        public void EditedOutputPathIsNormalizedAndKept()
        {
            string bin = Path_("a.BIN");
            Bin.Data(bin, 1);
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    WithMainForm(ui, form =>
                    {
                        Drop(form, bin);
                        C1FlexGrid grid = Grid(form);
                        // StartEditing returns false if the cell cannot be edited, so this also
                        // checks that the output column accepts edits.
                        Assert.True(grid.StartEditing(1, 2));
                        grid.Editor.Text = Path_("other.csv");
                        // Passing false commits the edit instead of cancelling it. The typed .csv
                        // then comes back as .CSV in both the list and the cell.
                        grid.FinishEditing(false);
                        Assert.Equal(Path_("other.CSV"), List(form)[0].CsvFilePath);
                        Assert.Equal(Path_("other.CSV"), grid[1, 2]);
                    });
                }
            });
        }

        [Fact]
        public void DeleteRemovesSelectedRowsAfterConfirmation()
        {
            string a = Path_("a.BIN"), b = Path_("b.BIN");
            Bin.Data(a, 1);
            Bin.Data(b, 1);
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    WithMainForm(ui, form =>
                    {
                        Drop(form, a, b);
                        Grid(form).Select(1, 1);
                        // The first Delete is answered with Cancel and keeps both rows. The second
                        // Delete goes through and removes only the selected row 1.
                        ui.Answer(DialogResult.Cancel);
                        Click(form, "deleteButton");
                        Assert.Equal(2, List(form).Count);
                        Click(form, "deleteButton");
                        Assert.Equal(new[] { b }, List(form).Select(i => i.BinFilePath));
                        // b moves up to row 1 once a is removed.
                        Assert.Equal(b, Grid(form)[1, 1]);
                        // Row 5 has no file, so Delete finds nothing to remove and only shows a
                        // message.
                        Grid(form).Select(5, 1);
                        Click(form, "deleteButton");
                        Assert.Equal("Select the rows to delete.", ui.Messages.Last());
                    });
                }
            });
        }

        [Fact]
        public void ClearEmptiesTheSelectedOutputs()
        {
            string a = Path_("a.BIN");
            Bin.Data(a, 1);
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    WithMainForm(ui, form =>
                    {
                        Drop(form, a);
                        // Column 2 is the output path. The first clear asks for confirmation and
                        // then empties the path.
                        Grid(form).Select(1, 2);
                        Menu(form, "contextMenuClear");
                        Assert.Equal("Clear the output files of the selected rows?", ui.Messages.Last());
                        Assert.Equal(string.Empty, List(form)[0].CsvFilePath);
                        // The output is now empty, so the same selection holds nothing to clear
                        // and gives the other message.
                        Menu(form, "contextMenuClear");
                        Assert.Equal("Select the output files to clear.", ui.Messages.Last());
                    });
                }
            });
        }

        [Fact]
        public void CopiedRowPastesAsAnOutputNameNotYetUsed()
        {
            string a = Path_("a.BIN"), b = Path_("b.BIN");
            Bin.Data(a, 1);
            Bin.Data(b, 1);
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    WithMainForm(ui, form =>
                    {
                        Drop(form, a, b);
                        C1FlexGrid grid = Grid(form);
                        // Copies row 1's input and output columns, which the clipboard receives
                        // tab-separated and ended by CRLF.
                        grid.Select(1, 1, 1, 2);
                        Menu(form, "contextMenuCopySetting");
                        Assert.Equal(a + "\t" + Path_("a.CSV") + "\r\n", Clipboard.GetText());
                        grid.Select(2, 1);
                        // Pasting into b's row keeps b as the input but takes a.CSV, which row 1
                        // already uses, so a (1) suffix makes the name unique.
                        Menu(form, "contextMenuPasteSetting");
                        Assert.Equal(Path_("a(1).CSV"), List(form)[1].CsvFilePath);
                        Assert.Equal(b, List(form)[1].BinFilePath);
                        Assert.Empty(ui.Messages);
                    });
                }
            });
        }

        [Fact]
        public void ConvertsDataAndEventFilesToCsv()
        {
            string data = Path_("data.BIN"), evt = Path_("event.BIN");
            Bin.Data(data, 2);
            Bin.Event(evt);
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    WithMainForm(ui, form =>
                    {
                        Drop(form, data, evt);
                        // Converted files leave the list, so the list is empty when every file
                        // succeeds.
                        Click(form, "exeButton");
                        Assert.Equal(new[] { "Convert the files?", "All files were converted." }, ui.Messages);
                        Assert.Empty(List(form));
                    });
                }
            });
            // The header, format and column-name rows come first, then one row per record. The
            // 123456789 ns show as .1 under the one-digit ss.s format, and the trigger shows as *.
            Assert.Equal(new[]
            {
                "[LOGGING],1,2,3,4",
                "DATETIME[YYYY/MM/DD hh:mm:ss.s],INDEX,BIT[1;0],SHORT[DEC.0],FLOAT[DEC.6],TRIGGER[*;-]",
                "TIME,INDEX,B1,S1,F1,Trigger",
                "2020/09/13 12:26:40.1,1,1,-5,1.500000,*",
                "2020/09/13 12:26:41.1,2,1,-5,1.500000,*",
            }, File.ReadAllLines(Path_("data.CSV")));
            string[] events = File.ReadAllLines(Path_("event.CSV"));
            Assert.Equal("[EVENT],1,2,3,4", events[0]);
            Assert.Equal("TIME,NUMBER,EVENT,STATUS,COMMENT,VALUES", events[2]);
            // The comment c,m holds a comma, so it must be quoted.
            Assert.Equal("2020/09/13 12:26:40.0,0,QD81DL96 Start,1,\"c,m\",TEMP=42", events[3]);
        }

        [Fact]
        public void DecimalValuesKeepTheirPointUnderACommaCulture()
        {
            string data = Path_("data.BIN");
            Bin.Data(data, 1);
            // Both the default culture for new threads and the culture of the thread the lambda
            // runs on are set to German, whose decimal separator is a comma. Each is restored in
            // finally so that later tests see the old culture.
            CultureInfo culture = CultureInfo.DefaultThreadCurrentCulture;
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
            try
            {
                Ui.Run(() =>
                {
                    CultureInfo uiCulture = Thread.CurrentThread.CurrentCulture;
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                    try
                    {
                        using (Ui ui = new Ui())
                        {
                            WithMainForm(ui, form =>
                            {
                                Drop(form, data);
                                Click(form, "exeButton");
                                Assert.Equal(new[] { "Convert the files?", "All files were converted." }, ui.Messages);
                            });
                        }
                    }
                    finally
                    {
                        Thread.CurrentThread.CurrentCulture = uiCulture;
                    }
                });
            }
            finally
            {
                CultureInfo.DefaultThreadCurrentCulture = culture;
            }
            // 1.500000 must keep its point under German culture; a comma there would also split
            // the value into two CSV fields.
            Assert.Equal("2020/09/13 12:26:40.1,1,1,-5,1.500000,*", File.ReadAllLines(Path_("data.CSV"))[3]);
        }

        [Fact]
        public void CancelStopsTheConversionAndKeepsTheRest()
        {
            List<string> files = new List<string>();
            for (int i = 0; i < 6; i++)
            {
                files.Add(Path_("f" + i + ".BIN"));
                // 20000 records per file make the conversion long enough for the progress dialog's
                // Cancel to land before all six files finish.
                Bin.Data(files[i], 20000);
            }
            int left = 0;
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    // Presses the progress dialog's only button as soon as the dialog shows.
                    ui.On<CustomProgressForm>(p => p.Controls.OfType<Button>().Single().PerformClick());
                    WithMainForm(ui, form =>
                    {
                        Drop(form, files.ToArray());
                        Click(form, "exeButton");
                        Assert.Equal("The conversion was cancelled.", ui.Messages.Last());
                        left = List(form).Count;
                    });
                }
            });
            // Some files converted but not all. Each converted file has left the list, so the
            // listed count plus the CSV count must make six.
            Assert.InRange(left, 1, 5);
            Assert.Equal(6 - left, files.Count(f => File.Exists(Path.ChangeExtension(f, ".CSV"))));
        }

        [Fact]
        public void MissingInputFileStopsTheConversionWithItsMessage()
        {
            string a = Path_("a.BIN");
            Bin.Data(a, 1);
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    WithMainForm(ui, form =>
                    {
                        Drop(form, a);
                        // The file is deleted after it was listed, so the drop accepts it and the
                        // conversion then meets a missing file.
                        File.Delete(a);
                        Click(form, "exeButton");
                        Assert.Equal(new[] { "The input file does not exist." }, ui.Messages);
                        // The grid cursor stays on row 1, the failing file's row, and no CSV is
                        // written.
                        Assert.Equal(1, Grid(form).Row);
                    });
                }
            });
            Assert.False(File.Exists(Path_("a.CSV")));
        }

        [Fact]
        public void ClosingWithFilesListedAsksFirst()
        {
            string a = Path_("a.BIN");
            Bin.Data(a, 1);
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    // Not WithMainForm, because this test drives the close itself and checks the
                    // form after the refusal.
                    MainForm form = new MainForm();
                    form.Show();
                    Ui.WaitFor(() => form.IsLoaded);
                    Drop(form, a);
                    // The first exit question is cancelled and the form stays visible; the second
                    // is accepted and the form closes, so the question appears twice.
                    ui.Answer(DialogResult.Cancel);
                    Click(form, "closeButton");
                    Assert.True(form.Visible);
                    Click(form, "closeButton");
                    Assert.True(form.IsDisposed || !form.Visible);
                    Assert.Equal(2, ui.Messages.Count(m => m == "Files are still in the conversion list. Exit?"));
                }
            });
        }
    }
}
