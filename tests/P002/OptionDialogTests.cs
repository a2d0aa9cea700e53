/*
 * Opens each option dialog modally on a fresh info object and, while it is open, enters values and
 * presses OK. The tests check which inputs keep the dialog open and which message each one gives.
 * Only a valid last entry closes a dialog with OK, and after that the info object must hold the
 * entry. The paste test calls OptionForm.PasteSetting directly on the open form and shows its
 * result only when it is an error.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Ctrl;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Info;
using Xunit;

namespace HSDL.Tests.P002
{
    /// <summary>The checks the option dialogs make when OK is pressed or a format is pasted.</summary>
    [Collection("P002 forms")]
    public class OptionDialogTests
    {
        /// <summary>Shows the dialog, lets act run on it while it is open, and returns its result and the messages.</summary>
        private static DialogResult ShowDialog(Form form, Ui ui, System.Action<Form> act)
        {
            // The handler is registered first because ShowDialog does not return until the dialog
            // closes, so nothing after it could act on the open form.
            ui.On(form.GetType().Name, f => act(f));
            return form.ShowDialog();
        }

        [Fact]
        public void BitTextsMustDiffer()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                using (OutputFormatBitForm form = new OutputFormatBitForm())
                {
                    form.OutputFormatBitInfo = new OutputFormatBitInfo();
                    DialogResult result = ShowDialog(form, ui, f =>
                    {
                        // Choosing Specify enables the text boxes. Equal ON and OFF texts are
                        // refused and the dialog stays visible until the texts differ.
                        Ui.Get<CustomRadioButton>(f, "bitSpecifyRadioButton").PerformClick();
                        Assert.True(Ui.Get<TextBox>(f, "bitOnTextBox").Enabled);
                        Ui.Get<TextBox>(f, "bitOnTextBox").Text = "X";
                        Ui.Get<TextBox>(f, "bitOffTextBox").Text = "X";
                        Ui.Get<Button>(f, "okButton").PerformClick();
                        Assert.True(f.Visible);
                        Ui.Get<TextBox>(f, "bitOffTextBox").Text = "Y";
                        Ui.Get<Button>(f, "okButton").PerformClick();
                    });
                    Assert.Equal(DialogResult.OK, result);
                    Assert.Equal(new[] { "The ON text and the OFF text must differ." }, ui.Messages);
                    // The accepted OFF text is written back to the info object.
                    Assert.Equal("Y", form.OutputFormatBitInfo.BitOffText);
                }
            });
        }

        [Fact]
        public void DigitsOutOfRangeAreRefused()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                using (OutputFormatNumberForm form = new OutputFormatNumberForm())
                {
                    // For SHORT, 15 digits is refused with the 0 to 14 range message.
                    form.DataType = DataType.Short;
                    form.OutputFormatNumberInfo = new OutputFormatNumberInfo();
                    DialogResult result = ShowDialog(form, ui, f =>
                    {
                        Ui.Get<TextBox>(f, "numberDigitTextBox").Text = "15";
                        Ui.Get<Button>(f, "okButton").PerformClick();
                        Assert.True(f.Visible);
                        // Hexadecimal disables the digit box, so the same 15 no longer blocks OK.
                        Ui.Get<CustomRadioButton>(f, "numberHexadecimalRadioButton").PerformClick();
                        Assert.False(Ui.Get<TextBox>(f, "numberDigitTextBox").Enabled);
                        Ui.Get<Button>(f, "okButton").PerformClick();
                    });
                    Assert.Equal(DialogResult.OK, result);
                    Assert.Equal(new[] { "Enter a number from 0 to 14." }, ui.Messages);
                    Assert.Equal(OutputFormatNumberType.Hexadecimal, form.OutputFormatNumberInfo.OutputFormatNumberType);
                }
            });
        }

        [Fact]
        public void WrongDateFormatKeepsTheOptionDialogOpen()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                using (OptionForm form = new OptionForm())
                {
                    form.OptionInfo = new OptionInfo();
                    DialogResult result = ShowDialog(form, ui, f =>
                    {
                        // Three inputs are refused in turn: a format the check rejects, one with
                        // five fractional s digits, and a format with one comma whose count
                        // differs from the column names.
                        Ui.Get<TextBox>(f, "dateFormatTextBox").Text = "YYYY hh";
                        Ui.Get<Button>(f, "okButton").PerformClick();
                        Assert.True(f.Visible);
                        Ui.Get<TextBox>(f, "dateFormatTextBox").Text = "hh:mm:ss.sssss";
                        Ui.Get<Button>(f, "okButton").PerformClick();
                        Assert.True(f.Visible);
                        Ui.Get<TextBox>(f, "dateFormatTextBox").Text = "YYYY/MM/DD,hh:mm";
                        Ui.Get<Button>(f, "okButton").PerformClick();
                        Assert.True(f.Visible);
                        // DATE,TIME has one comma like the format, so OK now closes the dialog.
                        Ui.Get<TextBox>(f, "dateNameTextBox").Text = "DATE,TIME";
                        Ui.Get<Button>(f, "okButton").PerformClick();
                    });
                    Assert.Equal(DialogResult.OK, result);
                    Assert.Equal(3, ui.Messages.Count);
                    Assert.Equal("The date/time column names and the format must have the same number of commas.", ui.Messages[2]);
                    Assert.Equal("YYYY/MM/DD,hh:mm", form.OptionInfo.DateFormat);
                }
            });
        }

        /// <summary>Pastes the text as the form's Ctrl+V does and shows its error.</summary>
        private static void Paste(OptionForm form, string text)
        {
            Clipboard.SetText(text);
            AppResult result = form.PasteSetting();
            if (result.IsError) result.ShowMessageBox(form);
        }

        [Fact]
        public void PastedFormatsAreCheckedByDataType()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                using (OptionForm form = new OptionForm())
                {
                    form.OptionInfo = new OptionInfo();
                    List<string> shown = new List<string>();
                    ShowDialog(form, ui, f =>
                    {
                        C1FlexGrid grid = Ui.Get<C1FlexGrid>(f, "outputFormatGrid");
                        OptionForm option = (OptionForm)f;
                        // Row 6 is the FLOAT format, and a lone HEX is refused there. A two-line
                        // paste fills row 6 and the row below it. HEX is refused on that second
                        // row as well, which leaves EXP.2 and DEC.6.
                        grid.Select(6, 1);
                        Paste(option, "HEX");
                        Paste(option, "EXP.2\r\nHEX\r\n");
                        shown.Add((string)grid[6, 1]);
                        shown.Add((string)grid[7, 1]);
                        // Row 2 accepts HEX, so the check depends on each row's data type.
                        grid.Select(2, 1);
                        Paste(option, "HEX");
                        shown.Add((string)grid[2, 1]);
                        grid.Select(1, 1);
                        // Row 1 is BIT, and a paste with equal ON and OFF texts is refused.
                        Paste(option, "ON=a;OFF=a");
                        // Cancel after edits asks to discard them, which is the last message.
                        Ui.Get<Button>(f, "cancelButton").PerformClick();
                    });
                    Assert.Equal(new[] { "EXP.2", "DEC.6", "HEX" }, shown);
                    Assert.Equal(new[]
                    {
                        "The pasted format is not valid. Write DEC.n or EXP.n (n = 0 to 14).",
                        "The pasted format is not valid. Write DEC.n or EXP.n (n = 0 to 14).",
                        "The pasted BIT format has the same ON and OFF text.",
                        "Discard the changes?",
                    }, ui.Messages);
                }
            });
        }
    }
}
