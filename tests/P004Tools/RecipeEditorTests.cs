/*
 * Drives the recipe editor that the main window's Recipe item opens, making changes through its
 * grid and dialogs the way a user would. Each test registers Ui handlers for the dialogs it
 * expects (file chooser, record attributes, open errors) and for RecipeForm, which performs the
 * test's steps, and only then opens the main window and clicks the menu item. Edit types into or
 * picks a grid cell, and Rows reads back the shown texts of three rows. Results are captured in
 * local variables inside Ui.Run and asserted after it returns, together with the message boxes
 * collected by the Ui.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using HSDL.Tests.P004;
using HSDL.Tests.P004Files;
using Xunit;

namespace HSDL.Tests.P004Tools
{
    /// <summary>Tool > Recipe: the recipe editor (RecipeForm) as the main window opens it.</summary>
    [Collection("P005 DataManager")]
    public class RecipeEditorTests
    {
        /// <summary>Types a value into a cell through its editor (or picks it in the drop-down list), as a user does.</summary>
        private static void Edit(CustomFlexGrid grid, int row, int col, string text)
        {
            // StartEditing returns false for a cell that takes no input, and the assertion then
            // names that cell.
            Assert.True(grid.StartEditing(row, col), "cell " + row + "," + col + " takes no input");
            ComboBox combo = grid.Editor as ComboBox;
            // For a drop-down editor, the item whose text equals the given text is selected.
            // FindIndex gives -1 when no item matches.
            if (combo != null) combo.SelectedIndex = combo.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == text);
            else grid.Editor.Text = text;
            // Ends the edit so the value is taken into the grid; later reads through
            // GetDataDisplay show it.
            grid.FinishEditing(false);
        }

        /// <summary>The shown texts of the blocks' rows (device start to the last record).</summary>
        private static string[][] Rows(CustomFlexGrid grid)
        {
            // Reads rows 2 to 4 and columns 1 to 6. In these tests the columns hold device, data
            // type, row count, comment and the values of records 1 and 2, e.g. D100, Int, 2,
            // speed, -5, 1200.
            return Enumerable.Range(2, 3).Select(r => Enumerable.Range(1, 6).Select(c => grid.GetDataDisplay(r, c)).ToArray()).ToArray();
        }

        /// <summary>A recipe of two blocks (D100 as two INT rows, M10 as a bit) and two records, with one value typed in
        /// hexadecimal, is refused while a value is out of the INT range and a typed value is no number, then saved,
        /// and the file opened again after "New" shows the same contents.</summary>
        [Fact]
        public void RecipeMadeSavedAndOpenedAgainKeepsItsContentsAndABadValueIsRefused()
        {
            string dir = Path.Combine(Path.GetTempPath(), "p004tools-recipe");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "RCP1.CSV");
            // Removes any file from an earlier run, so refusedUnsaved really shows that the first
            // save wrote nothing. File.Delete does not throw when the file is missing.
            File.Delete(path);
            string[][] saved = null, opened = null, renewed = null;
            string[] messages = null;
            bool refusedUnsaved = false;
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    // Every file dialog is answered with the same path, so both Save As calls and
                    // the later Open use RCP1.CSV.
                    ui.On("DialogForm", d => FileMenuTests.ChooseFile(d, path));
                    // Row 0 of the dialog gets the comment "night" and a checked third column. The
                    // saved file shows both on record 2, the record of the cell selected before
                    // the dialog opens.
                    ui.On<RecipeRecordForm>(f =>
                    {
                        DataGridView records = Ui.Get<DataGridView>(f, "grdRecord");
                        records[1, 0].Value = "night";
                        records[3, 0].Value = true;
                        Ui.All(f).OfType<Button>().First(b => b.DialogResult == DialogResult.OK).PerformClick();
                    });
                    ui.On<RecipeForm>(form =>
                    {
                        CustomFlexGrid grid = Ui.Get<CustomFlexGrid>(form, "grdRecipe");
                        // Two records give the two value columns, 5 and 6.
                        Ui.Get<CustomNumericUpDown>(form, "txtRecordNumber").Value = 2;
                        Edit(grid, 2, 1, "D100");
                        Edit(grid, 2, 2, FileMenuTests.Text("DataTypeIntText"));
                        // A row count of 2 makes row 3 the D101 continuation, whose device, type,
                        // count and comment are left blank.
                        Edit(grid, 2, 3, "2");
                        Edit(grid, 2, 4, "speed");
                        Edit(grid, 2, 5, "-5");
                        Edit(grid, 2, 6, "1200");
                        Edit(grid, 3, 5, "7");
                        // 70000 is outside the INT range, so the following save is refused, no
                        // file is written and the first message is formatted with 2.
                        Edit(grid, 3, 6, "70000");
                        Ui.Call(form, "menuSaveAsRecipe_Click", form, EventArgs.Empty);
                        refusedUnsaved = !File.Exists(path);
                        Edit(grid, 3, 6, "0");
                        // In hexadecimal input "FFFF" (65535) is taken as a 16-bit INT, which is
                        // -1. After switching back to decimal, the row shows -1, as the saved rows
                        // and the file expect.
                        Ui.Get<CustomRadioButton>(form, "rdoInputNumberFormatTypeHexadecimal").Checked = true;
                        Edit(grid, 3, 6, "FFFF");
                        Ui.Get<CustomRadioButton>(form, "rdoInputNumberFormatTypeDecimal").Checked = true;
                        // A second block appears at row 4.
                        Ui.Get<CustomNumericUpDown>(form, "txtBlockNumber").Value = 2;
                        Edit(grid, 4, 1, "M10");
                        Edit(grid, 4, 5, "1");
                        // "x" is not a number and raises the second message. The next line
                        // replaces it with 0 so the save can go through.
                        Edit(grid, 4, 6, "x");
                        Edit(grid, 4, 6, "0");
                        grid.Select(2, 6);
                        Ui.Get<Button>(form, "btnRecordAttribute").PerformClick();
                        // This save succeeds, and its file dialog is answered with the same path
                        // again.
                        Ui.Call(form, "menuSaveAsRecipe_Click", form, EventArgs.Empty);
                        saved = Rows(grid);
                        // New empties the grid (renewed[0] differs), and opening the saved file
                        // must restore exactly the saved rows.
                        Ui.Call(form, "menuCreateRecipe_Click", form, EventArgs.Empty);
                        renewed = Rows(grid);
                        Ui.Call(form, "menuOpenRecipe_Click", form, EventArgs.Empty);
                        opened = Rows(grid);
                        form.Close();
                    });
                    MainWindow.Open(ui, main => Ui.Get<ToolStripMenuItem>(main, "menuRecipe").PerformClick());
                    messages = ui.Messages.ToArray();
                }
            });
            // Exactly these two messages, in this order, so the New and Open steps raised no
            // prompt here.
            Assert.Equal(new[] { string.Format(FileMenuTests.Text("RecipeDataCheckDeviceValueIntErrorMessageFormat"), 2), FileMenuTests.Text("RecipeDeviceValueCheckNumberErrorMessage") }, messages);
            Assert.True(refusedUnsaved);
            Assert.Equal(new[] { "D100", FileMenuTests.Text("DataTypeIntText"), "2", "speed", "-5", "1200" }, saved[0]);
            Assert.Equal(new[] { "D101", "", "", "", "7", "-1" }, saved[1]);
            Assert.Equal(new[] { "M10", FileMenuTests.Text("DataTypeBitText"), "1", "", "1", "0" }, saved[2]);
            Assert.NotEqual(saved[0], renewed[0]);
            Assert.Equal(saved, opened);
            // Data lines hold block number, device, type, count, comment and the two record
            // values. "night" is the seventh field of RECORD_COMMENT, the same field that holds
            // record 2's value (1200) in the data lines.
            Assert.StartsWith("RECORD_COMMENT,,,,,,night\r\nRECORD_ATTRIBUTE,,,,,0,2\r\n1,D100,Int,2,speed,-5,1200\r\n1,,,,,7,-1\r\n2,M10,Bit,1,,1,0", File.ReadAllText(path));
        }

        /// <summary>A recipe file with an unknown data type and a value out of its type's range: opening it lists both
        /// errors (RecipeOpenErrorForm) and Detail names their lines and columns in the file, and "Cancel" keeps the
        /// recipe being edited (not saved: "No").</summary>
        [Fact]
        public void DamagedRecipeFileListsItsErrorsAndCancelKeepsTheEditedRecipe()
        {
            string dir = Path.Combine(Path.GetTempPath(), "p004tools-recipe");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "BAD.CSV");
            File.WriteAllText(path, "RECORD_COMMENT,,,,,\r\nRECORD_ATTRIBUTE,,,,,0\r\n1,D100,Long,1,,5\r\n2,D200,Word,1,,70000\r\n");
            string title = null, device = null;
            string[][] details = null;
            Ui.Run(() =>
            {
                // Answers No to the save prompt raised when a file is opened over the edited
                // recipe.
                using (Ui ui = new Ui().Answer(DialogResult.No))
                {
                    ui.On("DialogForm", d => FileMenuTests.ChooseFile(d, path));
                    ui.On<RecipeOpenErrorDetailForm>(d =>
                    {
                        CustomFlexGrid g = Ui.Get<CustomFlexGrid>(d, "grdErrorList");
                        details = Enumerable.Range(g.Rows.Fixed, 2).Select(r => new[] { g.GetDataDisplay(r, 1), g.GetDataDisplay(r, 2) }).ToArray();
                        Ui.Get<Button>(d, "btnClose").PerformClick();
                    });
                    ui.On<RecipeOpenErrorForm>(f =>
                    {
                        title = Ui.Get<Label>(f, "lblRecipeOpenErrorTitle").Text;
                        Ui.Get<Button>(f, "btnDetail").PerformClick();
                        // Detail first opens the detail form handled above, and Cancel then drops
                        // the file that was being opened.
                        Ui.Get<Button>(f, "btnCancel").PerformClick();
                    });
                    ui.On<RecipeForm>(form =>
                    {
                        CustomFlexGrid grid = Ui.Get<CustomFlexGrid>(form, "grdRecipe");
                        // This edit marks the recipe as changed, which is what raises the save
                        // prompt on Open.
                        Edit(grid, 2, 1, "D300");
                        Ui.Call(form, "menuOpenRecipe_Click", form, EventArgs.Empty);
                        device = grid.GetDataDisplay(2, 1);
                        // Clears isChanged through reflection so closing asks nothing, leaving the
                        // single prompt asserted below.
                        typeof(RecipeForm).GetField("isChanged", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, false);
                        form.Close();
                    });
                    MainWindow.Open(ui, main => Ui.Get<ToolStripMenuItem>(main, "menuRecipe").PerformClick());
                    Assert.Equal(new[] { FileMenuTests.Text("EditingProjectSaveMassage") }, ui.Messages);
                }
            });
            // The title is formatted with the error count, 2.
            Assert.Equal(string.Format(FileMenuTests.Text("RecipeOpenErrorFormTitleFormat"), 2), title);
            Assert.Equal(new[] { new[] { "3", "3" }, new[] { "4", "6" } }, details);
            Assert.Equal("D300", device);
        }

        /// <summary>Record attributes of two records: the dialog's rows sorted by the comment column (as a click on its
        /// header does) before OK, each comment and attribute still goes to its own record.</summary>
        [Fact]
        public void RecordAttributesSortedInTheDialogGoToTheirOwnRecords()
        {
            RecipeRecordData[] records = null;
            Ui.Run(() =>
            {
                using (Ui ui = new Ui().Answer(DialogResult.No))
                {
                    ui.On<RecipeRecordForm>(f =>
                    {
                        DataGridView grid = Ui.Get<DataGridView>(f, "grdRecord");
                        // Record 1 gets "first" and record 2 gets "another" with its third column
                        // checked. The ascending sort then puts "another" on top.
                        grid[1, 0].Value = "first";
                        grid[1, 1].Value = "another";
                        grid[3, 1].Value = true;
                        grid.Sort(grid.Columns[1], ListSortDirection.Ascending);
                        Ui.All(f).OfType<Button>().First(b => b.DialogResult == DialogResult.OK).PerformClick();
                    });
                    ui.On<RecipeForm>(form =>
                    {
                        CustomFlexGrid grid = Ui.Get<CustomFlexGrid>(form, "grdRecipe");
                        Ui.Get<CustomNumericUpDown>(form, "txtRecordNumber").Value = 2;
                        // Selecting both record columns of row 2 makes the dialog list both
                        // records.
                        grid.Select(2, 5, 2, 6);
                        Ui.Get<Button>(form, "btnRecordAttribute").PerformClick();
                        // The private recipeData field is read through reflection to see where
                        // each comment and flag landed.
                        FieldInfo recipe = typeof(RecipeForm).GetField("recipeData", BindingFlags.NonPublic | BindingFlags.Instance);
                        records = ((RecipeData)recipe.GetValue(form)).RecipeRecordDataArray;
                        form.Close();
                    });
                    MainWindow.Open(ui, main => Ui.Get<ToolStripMenuItem>(main, "menuRecipe").PerformClick());
                }
            });
            Assert.Equal(new[] { "first", "another" }, records.Take(2).Select(r => r.StrRecordComment));
            // The checked third column ends up as BAttributeNotOverwritten of record 2 only,
            // despite the sort.
            Assert.Equal(new[] { false, true }, records.Take(2).Select(r => r.BAttributeNotOverwritten));
        }
    }
}
