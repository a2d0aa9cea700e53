/*
 * Provides a modal dialog for editing one OptionInfo object: the date column name and format, the
 * trigger name and rise and fall texts, and a grid with one output-format row per data type.
 * SetDataToScreen copies _optionInfo into the controls, GetDataFromScreen copies the text boxes
 * back, and CheckConsistency then validates the copied values. Grid rows are edited in three ways:
 * through a per-row dialog, by Ctrl+C/Ctrl+V, or through the context menu. Each path writes into
 * _optionInfo first and then calls RedrawGrid, so the grid always shows text derived from
 * _optionInfo.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Res = GalleRex.QD81DL96.HSDLFileCnvUtil.Properties.Resources;
using AppUtl = GalleRex.QD81DL96.HSDLFileCnvUtil.App.AppUtil;
using OptInf = GalleRex.QD81DL96.HSDLFileCnvUtil.Info.OptionInfo;
using FlxInf = GalleRex.QD81DL96.HSDLFileCnvUtil.Info.FlexGridSelectionInfo;
using OutBitInf = GalleRex.QD81DL96.HSDLFileCnvUtil.Info.OutputFormatBitInfo;
using OutNumInf = GalleRex.QD81DL96.HSDLFileCnvUtil.Info.OutputFormatNumberInfo;
using CnvUtl = GalleRex.QD81DL96.HSDLFileCnvUtil.Util.CnvUtil;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Ctrl
{
    public class OptionForm : CustomForm
    {
        /// <summary>
        /// Row constants follow the order of the array in GetDataType. A data row's index there is
        /// its row minus the fixed rows, so with one fixed row, GridBitRow 1 gives index 0, which
        /// is Bit. The grid has 10 rows in total: one header row and nine data rows.
        /// </summary>
        private const int GridHeaderRow  = 0;
        private const int GridBitRow     = 1;
        private const int GridShortRow   = 2;
        private const int GridLongRow    = 3;
        private const int GridUShortRow  = 4;
        private const int GridULongRow   = 5;
        private const int GridFloatRow   = 6;
        private const int GridDoubleRow  = 7;
        private const int GridBcd16Row   = 8;
        private const int GridBcd32Row   = 9;
        private const int GridHeaderCol  = 0;
        private const int GridFormatCol  = 1;
        private const int GridButtonCol  = 2;

        /// <summary>
        /// This is the working copy that every edit in this form writes to. The Default button
        /// replaces the whole object, so callers should read OptionInfo after the dialog closes
        /// rather than keep the reference they passed in. It must be set before SetDataToScreen
        /// runs, because that method reads it without a null check.
        /// </summary>
        private OptInf _optionInfo;
        public  OptInf OptionInfo {
            get { return _optionInfo; }
            set { _optionInfo = value; }
        }

        /// <summary>
        /// RedrawGrid sets this flag while it rewrites cells and then restores the earlier value,
        /// so a nested call does not clear an outer call's lock.
        /// </summary>
        private bool isGridLocked;

        private System.ComponentModel.IContainer components;
        private CustomStaticLabel headlineLabel;
        private CustomButton cancelButton;
        private CustomButton okButton;
        private CustomGroupBox dateColumnGroupBox;
        private CustomGroupBox triggerInformationColumnGroupBox;
        private CustomCharDoubleStringTextBox triggerFallTextBox;
        private CustomCharDoubleStringTextBox triggerRiseTextBox;
        private CustomStaticLabel triggerFallLabel;
        private CustomStaticLabel triggerRiseLabel;
        private CustomCharStringTextBox triggerNameTextBox;
        private CustomStaticLabel triggerNameLabel;
        private CustomDateNameTextBox dateNameTextBox;
        private CustomStaticLabel dateNameLabel;
        private CustomTextBox dateExampleTextBox;
        private CustomDateFormatTextBox dateFormatTextBox;
        private CustomStaticLabel dateExampleLabel;
        private CustomStaticLabel dateFormatLabel;
        private CustomGroupBox dataColumnGroupBox;
        private CustomEditableFlexGrid outputFormatGrid;
        private CustomSupplementaryLabel bitDefaultLabel;
        private CustomButton defaultButton;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem contextMenuCopySetting;
        private ToolStripMenuItem contextMenuPasteSetting;

        /// <summary>
        /// Sets the 32-character limit on every editable text box, fills the fixed header texts,
        /// and gives each text box the error it reports when left empty.
        /// </summary>
        public OptionForm() : base()
        {
            InitializeComponent();

            Initialize();

            dateNameTextBox.MaxLength = 32;
            dateFormatTextBox.MaxLength = 32;
            triggerNameTextBox.MaxLength = 32;
            triggerRiseTextBox.MaxLength = 32;
            triggerFallTextBox.MaxLength = 32;

            outputFormatGrid[GridHeaderRow, GridHeaderCol] = Res.BinaryOutputFormatText;
            outputFormatGrid[GridHeaderRow, GridFormatCol] = Res.CsvOutputFormatText;
            outputFormatGrid[GridBitRow    , GridHeaderCol] = Res.DataTypeBitText;
            outputFormatGrid[GridShortRow  , GridHeaderCol] = Res.DataTypeShortText;
            outputFormatGrid[GridLongRow   , GridHeaderCol] = Res.DataTypeLongText;
            outputFormatGrid[GridUShortRow , GridHeaderCol] = Res.DataTypeUShortText;
            outputFormatGrid[GridULongRow  , GridHeaderCol] = Res.DataTypeULongText;
            outputFormatGrid[GridFloatRow  , GridHeaderCol] = Res.DataTypeFloatText;
            outputFormatGrid[GridDoubleRow , GridHeaderCol] = Res.DataTypeDoubleText;
            outputFormatGrid[GridBcd16Row  , GridHeaderCol] = Res.DataTypeBcd16Text;
            outputFormatGrid[GridBcd32Row  , GridHeaderCol] = Res.DataTypeBcd32Text;

            // Merges the header cells of the format and button columns into one caption. This
            // relies on AllowMerging being set to Custom in InitializeComponent.
            outputFormatGrid.MergedRanges.Add(outputFormatGrid.GetCellRange(GridHeaderRow, GridFormatCol, GridHeaderRow, GridButtonCol));

            dateNameTextBox.RequiredError = new Msg.DataRequiredError(Res.DateNameText);
            dateFormatTextBox.RequiredError = new Msg.DataRequiredError(Res.DateFormatText);
            triggerNameTextBox.RequiredError = new Msg.DataRequiredError(Res.TriggerNameText);
            triggerRiseTextBox.RequiredError = new Msg.DataRequiredError(Res.TriggerRiseText);
            triggerFallTextBox.RequiredError = new Msg.DataRequiredError(Res.TriggerFallText);
        }

        /// <summary>
        /// Fills the five text boxes from _optionInfo, then rebuilds the format column of the grid.
        /// The Default button calls this again after replacing _optionInfo.
        /// </summary>
        protected override void SetDataToScreen()
        {
            base.SetDataToScreen();

            dateNameTextBox.StringValue = _optionInfo.DateName;
            dateFormatTextBox.StringValue = _optionInfo.DateFormat;
            triggerNameTextBox.StringValue = _optionInfo.TriggerName;
            triggerRiseTextBox.StringValue = _optionInfo.TriggerRise;
            triggerFallTextBox.StringValue = _optionInfo.TriggerFall;

            RedrawGrid();
        }

        /// <summary>
        /// Copies only the text boxes back. Grid settings need no copying here, because every grid
        /// edit already writes into _optionInfo directly.
        /// </summary>
        protected override void GetDataFromScreen()
        {
            base.GetDataFromScreen();

            _optionInfo.DateName = dateNameTextBox.StringValue;
            _optionInfo.DateFormat = dateFormatTextBox.StringValue;
            _optionInfo.TriggerName = triggerNameTextBox.StringValue;
            _optionInfo.TriggerRise = triggerRiseTextBox.StringValue;
            _optionInfo.TriggerFall = triggerFallTextBox.StringValue;
        }

        /// <summary>
        /// Validates _optionInfo rather than the controls, so the values must already have been
        /// copied in by GetDataFromScreen. The first failing check moves focus to its text box and
        /// returns the matching error. Later checks do not run.
        /// </summary>
        protected override App.AppResult CheckConsistency(ref bool isCanceled)
        {
            App.AppResult result = base.CheckConsistency(ref isCanceled);
            if(result.IsError) {
                return result;
            }

            // If the base check reports a cancel, the method returns success without checking any
            // field.
            if(isCanceled) {
                return new App.AppResult();
            }

            if(AppUtl.IsTextEmpty(_optionInfo.DateName)) {
                dateNameTextBox.Select();
                return new App.AppResult(new Msg.DataRequiredError(Res.DateNameText));
            }

            if(AppUtl.IsTextEmpty(_optionInfo.DateFormat)) {
                dateFormatTextBox.Select();
                return new App.AppResult(new Msg.DataRequiredError(Res.DateFormatText));
            }

            if(AppUtl.IsTextEmpty(_optionInfo.TriggerName)) {
                triggerNameTextBox.Select();
                return new App.AppResult(new Msg.DataRequiredError(Res.TriggerNameText));
            }

            if(AppUtl.IsTextEmpty(_optionInfo.TriggerRise)) {
                triggerRiseTextBox.Select();
                return new App.AppResult(new Msg.DataRequiredError(Res.TriggerRiseText));
            }

            if(AppUtl.IsTextEmpty(_optionInfo.TriggerFall)) {
                triggerFallTextBox.Select();
                return new App.AppResult(new Msg.DataRequiredError(Res.TriggerFallText));
            }

            // Regex.Matches with "," counts literal commas. A date name such as "Date,Time" (one
            // comma) matches "yyyy/MM/dd,HH:mm:ss" (one comma), but not "yyyy/MM/dd HH:mm:ss"
            // (none). The counts must match, presumably because the comma splits both into the
            // same number of parts.
            int nameCount = System.Text.RegularExpressions.Regex.Matches(_optionInfo.DateName, ",").Count;
            int formatCount = System.Text.RegularExpressions.Regex.Matches(_optionInfo.DateFormat, ",").Count;
            if(nameCount != formatCount) {
                return new App.AppResult(new Msg.OutputFormatDateCommaCountError());
            }

            return new App.AppResult();
        }

        /// <summary>
        /// Wired to every text box's TextChanged and to the grid's ChangeEdit, but it only acts for
        /// the date format box. There it renders the current time in the typed format as a live
        /// preview, and it clears the preview when CheckDateTimeFormat reports an error.
        /// </summary>
        private void DataChanged(object sender, EventArgs e)
        {
            if(sender == dateFormatTextBox) {
                string exampleText;
                App.AppResult result = CnvUtl.CheckDateTimeFormat(dateFormatTextBox.Text, DateTime.Now, out exampleText);
                if(result.IsError) {
                    exampleText = string.Empty;
                }
                dateExampleTextBox.StringValue = exampleText;
            }
        }

        /// <summary>
        /// Opens the edit dialog that matches the clicked row's data type. The dialog gets a clone,
        /// so Cancel leaves _optionInfo unchanged. Only OK stores the edited object, marks the form
        /// changed and redraws. Clicks on fixed rows give a negative index and are ignored, and
        /// operation types other than Bit and Number do nothing.
        /// </summary>
        private void outputFormatGrid_CellButtonClick(object sender, RowColEventArgs e)
        {
            int index = e.Row - outputFormatGrid.Rows.Fixed;
            if(index < 0) {
                return;
            }

            App.DataType dataType = GetDataType(index);
            App.OperationDataType operationDataType = AppUtl.GetOperationDataType(dataType);
            switch(operationDataType) 
            {
                case App.OperationDataType.Bit : 
                    using(OutputFormatBitForm outputFormatBitForm = new OutputFormatBitForm()) {
                        outputFormatBitForm.OutputFormatBitInfo = _optionInfo.OutputFormatBitInfo.Clone() as OutBitInf;
                        DialogResult dialogResult = outputFormatBitForm.ShowDialog();
                        if(dialogResult == DialogResult.OK) {
                            _isChanged = true;
                            _optionInfo.OutputFormatBitInfo = outputFormatBitForm.OutputFormatBitInfo;
                            RedrawGrid();
                        }
                    }
                    break;

                case App.OperationDataType.Number: 
                    using(OutputFormatNumberForm outputFormatNumberForm = new OutputFormatNumberForm()) {
                        outputFormatNumberForm.DataType = dataType;
                        // Number types share one dialog class. It is told the data type, and it
                        // edits that type's entry in the map.
                        outputFormatNumberForm.OutputFormatNumberInfo = _optionInfo.OutputFormatNumberInfoMap[dataType].Clone() as OutNumInf;
                        DialogResult dialogResult = outputFormatNumberForm.ShowDialog();
                        if(dialogResult == DialogResult.OK) {
                            _isChanged = true;
                            _optionInfo.OutputFormatNumberInfoMap[dataType] = outputFormatNumberForm.OutputFormatNumberInfo;
                            RedrawGrid();
                        }
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Maps a zero-based data-row index to its data type. The array order must match the
        /// Grid*Row constants. An index of 9 or more throws IndexOutOfRangeException.
        /// </summary>
        private static App.DataType GetDataType(int index)
        {
            App.DataType[] dataTypeArray = new App.DataType[] {
                App.DataType.Bit,
                App.DataType.Short,
                App.DataType.Long,
                App.DataType.UShort,
                App.DataType.ULong,
                App.DataType.Float,
                App.DataType.Double,
                App.DataType.Bcd16,
                App.DataType.Bcd32,
            };

            App.DataType dataType = dataTypeArray[index];
            return dataType;
        }

        /// <summary>
        /// The shortcuts fire only when Control is the sole modifier, so Ctrl+Shift+C does not
        /// copy. Errors are shown in a message box here, because nothing above this handler reports
        /// them.
        /// </summary>
        private void outputFormatGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.Modifiers == Keys.Control && e.KeyCode == Keys.C) {
                App.AppResult result = CopySetting();
                if(result.IsError) {
                    result.ShowMessageBox(this);
                    return;
                }
            }
            else if(e.Modifiers == Keys.Control && e.KeyCode == Keys.V) {
                App.AppResult result = PasteSetting();
                if(result.IsError) {
                    result.ShowMessageBox(this);
                    return;
                }
            }
        }

        /// <summary>
        /// Rewrites the text of every data row's format cell from _optionInfo. Repainting is
        /// switched off during the writes. The finally block resizes rows to fit the new text and
        /// restores both the Redraw and lock states, even if a lookup throws.
        /// </summary>
        private void RedrawGrid()
        {
            bool redraw = outputFormatGrid.Redraw;
            bool gridLocked = this.isGridLocked;
            outputFormatGrid.Redraw = false;
            this.isGridLocked = true;
            try {
                outputFormatGrid[GridBitRow  , GridFormatCol] = CnvUtl.GetOutputFormatBitInfoText(_optionInfo.OutputFormatBitInfo);
                outputFormatGrid[GridShortRow, GridFormatCol] = CnvUtl.GetOutputFormatNumberInfoText(_optionInfo.OutputFormatNumberInfoMap[App.DataType.Short]);
                outputFormatGrid[GridLongRow , GridFormatCol] = CnvUtl.GetOutputFormatNumberInfoText(_optionInfo.OutputFormatNumberInfoMap[App.DataType.Long]);
                outputFormatGrid[GridUShortRow, GridFormatCol] = CnvUtl.GetOutputFormatNumberInfoText(_optionInfo.OutputFormatNumberInfoMap[App.DataType.UShort]);
                outputFormatGrid[GridULongRow, GridFormatCol] = CnvUtl.GetOutputFormatNumberInfoText(_optionInfo.OutputFormatNumberInfoMap[App.DataType.ULong]);
                outputFormatGrid[GridFloatRow, GridFormatCol] = CnvUtl.GetOutputFormatNumberInfoText(_optionInfo.OutputFormatNumberInfoMap[App.DataType.Float]);
                outputFormatGrid[GridDoubleRow, GridFormatCol] = CnvUtl.GetOutputFormatNumberInfoText(_optionInfo.OutputFormatNumberInfoMap[App.DataType.Double]);
                outputFormatGrid[GridBcd16Row, GridFormatCol] = CnvUtl.GetOutputFormatNumberInfoText(_optionInfo.OutputFormatNumberInfoMap[App.DataType.Bcd16]);
                outputFormatGrid[GridBcd32Row, GridFormatCol] = CnvUtl.GetOutputFormatNumberInfoText(_optionInfo.OutputFormatNumberInfoMap[App.DataType.Bcd32]);
            }
            finally {
                outputFormatGrid.ResizeRowHeight();
                outputFormatGrid.Redraw = redraw;
                isGridLocked = gridLocked;
            }
        }

        /// <summary>
        /// Any result other than Cancel resets the values. The defaults are whatever a new OptInf
        /// holds, and SetDataToScreen then pushes them into all controls.
        /// </summary>
        private void defaultButton_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = new Msg.OutputFormatDefaultConfirm().ShowMessageBox(this);
            if(dialogResult == DialogResult.Cancel) {
                return;
            }

            _optionInfo = new OptInf();
            SetDataToScreen();
        }

        /// <summary>
        /// Copying is always allowed. The method exists so the context menu can enable its items
        /// the same way for copy and paste.
        /// </summary>
        public static bool IsCopySetting()
        {
            return true;
        }

        /// <summary>
        /// Paste is offered only when the clipboard can be read as a table of text. PasteSetting
        /// reads the clipboard again rather than reusing this result.
        /// </summary>
        public static bool IsPasteSetting()
        {
            string[][] textArray;
            App.AppResult result = AppUtl.GetTextFromClipboard(out textArray);
            if(result.IsError) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Shows the wait cursor while the selection is copied. The finally block restores the
        /// default cursor on every return path.
        /// </summary>
        public App.AppResult CopySetting()
        {
            this.Cursor = Cursors.WaitCursor;
            try {
                if(!IsCopySetting()) {
                    return new App.AppResult();
                }

                string[][] copyData = GetCopyData();
                AppUtl.SetTextToClipboard(copyData);
                return new App.AppResult();
            }
            finally {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Applies clipboard text to the selected format cells. SetPasteData stops at the first bad
        /// cell, but cells it already applied stay applied. RedrawGrid therefore runs before the
        /// error check, so the grid shows those partial changes, and a PasteError moves the
        /// selection to the failing cell.
        /// </summary>
        public App.AppResult PasteSetting()
        {
            this.Cursor = Cursors.WaitCursor;
            try {
                if(!IsPasteSetting()) {
                    return new App.AppResult();
                }

                string[][] textArray;
                App.AppResult result = AppUtl.GetTextFromClipboard(out textArray);
                if(result.IsError) {
                    return result;
                }

                result = SetPasteData(textArray, ref _isChanged);
                RedrawGrid();

                if(result.IsError) {
                    Msg.PasteError pasteError = result.Error as Msg.PasteError;
                    if(pasteError != null) {
                        outputFormatGrid.Select(pasteError.Row, pasteError.Col);
                    }
                    return result;
                }

                return new App.AppResult();
            }
            finally {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds a rectangle from the selected rows and columns. Only format-column cells carry
        /// text. Other columns become empty strings so the shape, and therefore paste positions,
        /// are kept. For example, selecting rows 1–2 and columns 0–1 gives [["", bit text], ["",
        /// short text]].
        /// </summary>
        private string[][] GetCopyData()
        {
            FlxInf selectionInfo = outputFormatGrid.SelectionInfo;
            List<int> selectionRowList = selectionInfo.SelRowList;
            List<int> selectionColList = selectionInfo.SelColList;

            string[][] textArray = new string[selectionRowList.Count][];
            for(int i = 0; i < selectionRowList.Count; i++) {
                int selectionRow = selectionRowList[i];
                textArray[i] = new string[selectionColList.Count];
                for(int j = 0; j < selectionColList.Count; j++) {
                    int selectionCol = selectionColList[j];
                    textArray[i][j] = string.Empty;
                    if(selectionCol == GridFormatCol) {
                        textArray[i][j] = (string)outputFormatGrid[selectionRow, selectionCol];
                    }
                }
            }
            return textArray;
        }

        /// <summary>
        /// Pairs clipboard row i and column j with the i-th target row and j-th target column.
        /// Extra clipboard rows or columns beyond the targets are dropped. A target in a fixed row
        /// stops the whole paste. Cells outside the format column are skipped, and each format cell
        /// is parsed for its row's type before it replaces the stored setting.
        /// </summary>
        private App.AppResult SetPasteData(string[][] textArray, ref bool isDataChanged)
        {
            FlxInf selectionInfo = outputFormatGrid.SelectionInfo;
            List<int> selectionRowList = selectionInfo.PasteRowList;
            List<int> selectionColList = selectionInfo.PasteColList;

            for(int i = 0; i < textArray.Length; i++) {
                if(i >= selectionRowList.Count) {
                    break;
                }

                int selectionRow = selectionRowList[i];
                int index = selectionRow - outputFormatGrid.Rows.Fixed;
                if(index < 0) {
                    break;
                }

                for(int j = 0; j < textArray[i].Length; j++) {
                    if(j >= selectionColList.Count) {
                        break;
                    }

                    int selectionCol = selectionColList[j];
                    string text = textArray[i][j];

                    if(selectionCol == GridFormatCol) {
                        App.DataType dataType = GetDataType(index);
                        if(dataType == App.DataType.Bit) {
                            OutBitInf outputFormatBitInfo;
                            App.AppResult result = CnvUtl.CheckOutputFormatBitInfo(text, out outputFormatBitInfo);
                            // The bit parser separates an on/off-text error from other failures,
                            // and the paste error keeps that distinction while adding the cell
                            // position.
                            if(result.IsError) {
                                if(result.Error is Msg.OutputFormatBitOnOffTextError) {
                                    return new App.AppResult(new Msg.PasteOutputFormatBitOnOffTextError(selectionRow, selectionCol));
                                }
                                else {
                                    return new App.AppResult(new Msg.PasteOutputFormatBitCheckError(selectionRow, selectionCol));
                                }
                            }
                            _optionInfo.OutputFormatBitInfo = outputFormatBitInfo;
                        }
                        else {
                            OutNumInf outputFormatNumberInfo;
                            App.AppResult result = CnvUtl.CheckOutputFormatNumberInfo(text, dataType, out outputFormatNumberInfo);
                            if(result.IsError) {
                                // The reported error depends on whether hexadecimal output is
                                // enabled for this type, not on the parse error's own kind.
                                bool enabled = AppUtl.IsHexadecimalRadioButtonEnabled(dataType);
                                if(enabled) {
                                    return new App.AppResult(new Msg.PasteOutputFormatHexEnabledCheckError(selectionRow, selectionCol));
                                }
                                else {
                                    return new App.AppResult(new Msg.PasteOutputFormatCheckError(selectionRow, selectionCol));
                                }
                            }
                            _optionInfo.OutputFormatNumberInfoMap[dataType] = outputFormatNumberInfo;
                        }

                        // The change is reported through the ref flag, which PasteSetting passes
                        // as _isChanged. The grid is redrawn after each applied cell.
                        isDataChanged = true;
                        RedrawGrid();
                    }
                }
            }
            return new App.AppResult();
        }

        /// <summary>
        /// Enables the menu items each time the menu opens, so paste availability follows the
        /// clipboard's content at that moment.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            contextMenuCopySetting.Enabled = IsCopySetting();
            contextMenuPasteSetting.Enabled = IsPasteSetting();
        }

        private void contextMenuCopySetting_Click(object sender, EventArgs e)
        {
            App.AppResult result = CopySetting();
            if(result.IsError) {
                result.ShowMessageBox(this);
                return;
            }
        }

        private void contextMenuPasteSetting_Click(object sender, EventArgs e)
        {
            App.AppResult result = PasteSetting();
            if(result.IsError) {
                result.ShowMessageBox(this);
                return;
            }
        }

        /// <summary>
        /// The components container holds the text boxes and the context menu created with it, so
        /// disposing it releases them with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and loads their layout from the form's resources. It wires the date
        /// and trigger text boxes and the grid's ChangeEdit to DataChanged, and the grid's keys and
        /// cell buttons to their handlers. It also configures the grid with 10 rows, buttons always
        /// visible and custom merging, and gives OK and Cancel their dialog results so they close
        /// the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionForm));
            this.headlineLabel = new CustomStaticLabel();
            this.cancelButton = new CustomButton();
            this.okButton = new CustomButton();
            this.dateColumnGroupBox = new CustomGroupBox();
            this.dateNameTextBox = new CustomDateNameTextBox(this.components);
            this.dateNameLabel = new CustomStaticLabel();
            this.dateExampleTextBox = new CustomTextBox();
            this.dateFormatTextBox = new CustomDateFormatTextBox(this.components);
            this.dateExampleLabel = new CustomStaticLabel();
            this.dateFormatLabel = new CustomStaticLabel();
            this.triggerInformationColumnGroupBox = new CustomGroupBox();
            this.triggerNameTextBox = new CustomCharStringTextBox(this.components);
            this.triggerNameLabel = new CustomStaticLabel();
            this.triggerFallTextBox = new CustomCharDoubleStringTextBox(this.components);
            this.triggerRiseTextBox = new CustomCharDoubleStringTextBox(this.components);
            this.triggerFallLabel = new CustomStaticLabel();
            this.triggerRiseLabel = new CustomStaticLabel();
            this.dataColumnGroupBox = new CustomGroupBox();
            this.bitDefaultLabel = new CustomSupplementaryLabel();
            this.outputFormatGrid = new CustomEditableFlexGrid();
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.contextMenuCopySetting = new ToolStripMenuItem();
            this.contextMenuPasteSetting = new ToolStripMenuItem();
            this.defaultButton = new CustomButton();
            this.dateColumnGroupBox.SuspendLayout();
            this.triggerInformationColumnGroupBox.SuspendLayout();
            this.dataColumnGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.outputFormatGrid)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // headlineLabel
            // 
            this.headlineLabel.AccessibleDescription = null;
            this.headlineLabel.AccessibleName = null;
            resources.ApplyResources(this.headlineLabel, "headlineLabel");
            this.headlineLabel.Name = "headlineLabel";
            // 
            // cancelButton
            // 
            this.cancelButton.AccessibleDescription = null;
            this.cancelButton.AccessibleName = null;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.BackgroundImage = null;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.AccessibleDescription = null;
            this.okButton.AccessibleName = null;
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.BackgroundImage = null;
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // dateColumnGroupBox
            // 
            this.dateColumnGroupBox.AccessibleDescription = null;
            this.dateColumnGroupBox.AccessibleName = null;
            resources.ApplyResources(this.dateColumnGroupBox, "dateColumnGroupBox");
            this.dateColumnGroupBox.BackgroundImage = null;
            this.dateColumnGroupBox.Controls.Add(this.dateNameTextBox);
            this.dateColumnGroupBox.Controls.Add(this.dateNameLabel);
            this.dateColumnGroupBox.Controls.Add(this.dateExampleTextBox);
            this.dateColumnGroupBox.Controls.Add(this.dateFormatTextBox);
            this.dateColumnGroupBox.Controls.Add(this.dateExampleLabel);
            this.dateColumnGroupBox.Controls.Add(this.dateFormatLabel);
            this.dateColumnGroupBox.Name = "dateColumnGroupBox";
            this.dateColumnGroupBox.TabStop = false;
            // 
            // dateNameTextBox
            // 
            this.dateNameTextBox.AccessibleDescription = null;
            this.dateNameTextBox.AccessibleName = null;
            resources.ApplyResources(this.dateNameTextBox, "dateNameTextBox");
            this.dateNameTextBox.BackgroundImage = null;
            this.dateNameTextBox.Name = "dateNameTextBox";
            this.dateNameTextBox.RequiredError = null;
            this.dateNameTextBox.StringValue = "";
            this.dateNameTextBox.TextChanged += new EventHandler(this.DataChanged);
            // 
            // dateNameLabel
            // 
            this.dateNameLabel.AccessibleDescription = null;
            this.dateNameLabel.AccessibleName = null;
            resources.ApplyResources(this.dateNameLabel, "dateNameLabel");
            this.dateNameLabel.Name = "dateNameLabel";
            // 
            // dateExampleTextBox
            // 
            this.dateExampleTextBox.AccessibleDescription = null;
            this.dateExampleTextBox.AccessibleName = null;
            resources.ApplyResources(this.dateExampleTextBox, "dateExampleTextBox");
            this.dateExampleTextBox.BackgroundImage = null;
            this.dateExampleTextBox.Name = "dateExampleTextBox";
            this.dateExampleTextBox.ReadOnly = true;
            this.dateExampleTextBox.RequiredError = null;
            this.dateExampleTextBox.StringValue = "";
            this.dateExampleTextBox.TabStop = false;
            // 
            // dateFormatTextBox
            // 
            this.dateFormatTextBox.AccessibleDescription = null;
            this.dateFormatTextBox.AccessibleName = null;
            resources.ApplyResources(this.dateFormatTextBox, "dateFormatTextBox");
            this.dateFormatTextBox.BackgroundImage = null;
            this.dateFormatTextBox.Name = "dateFormatTextBox";
            this.dateFormatTextBox.RequiredError = null;
            this.dateFormatTextBox.StringValue = "";
            this.dateFormatTextBox.TextChanged += new EventHandler(this.DataChanged);
            // 
            // dateExampleLabel
            // 
            this.dateExampleLabel.AccessibleDescription = null;
            this.dateExampleLabel.AccessibleName = null;
            resources.ApplyResources(this.dateExampleLabel, "dateExampleLabel");
            this.dateExampleLabel.Name = "dateExampleLabel";
            // 
            // dateFormatLabel
            // 
            this.dateFormatLabel.AccessibleDescription = null;
            this.dateFormatLabel.AccessibleName = null;
            resources.ApplyResources(this.dateFormatLabel, "dateFormatLabel");
            this.dateFormatLabel.Name = "dateFormatLabel";
            // 
            // triggerInformationColumnGroupBox
            // 
            this.triggerInformationColumnGroupBox.AccessibleDescription = null;
            this.triggerInformationColumnGroupBox.AccessibleName = null;
            resources.ApplyResources(this.triggerInformationColumnGroupBox, "triggerInformationColumnGroupBox");
            this.triggerInformationColumnGroupBox.BackgroundImage = null;
            this.triggerInformationColumnGroupBox.Controls.Add(this.triggerNameTextBox);
            this.triggerInformationColumnGroupBox.Controls.Add(this.triggerNameLabel);
            this.triggerInformationColumnGroupBox.Controls.Add(this.triggerFallTextBox);
            this.triggerInformationColumnGroupBox.Controls.Add(this.triggerRiseTextBox);
            this.triggerInformationColumnGroupBox.Controls.Add(this.triggerFallLabel);
            this.triggerInformationColumnGroupBox.Controls.Add(this.triggerRiseLabel);
            this.triggerInformationColumnGroupBox.Name = "triggerInformationColumnGroupBox";
            this.triggerInformationColumnGroupBox.TabStop = false;
            // 
            // triggerNameTextBox
            // 
            this.triggerNameTextBox.AccessibleDescription = null;
            this.triggerNameTextBox.AccessibleName = null;
            resources.ApplyResources(this.triggerNameTextBox, "triggerNameTextBox");
            this.triggerNameTextBox.BackgroundImage = null;
            this.triggerNameTextBox.Name = "triggerNameTextBox";
            this.triggerNameTextBox.RequiredError = null;
            this.triggerNameTextBox.StringValue = "";
            this.triggerNameTextBox.TextChanged += new EventHandler(this.DataChanged);
            // 
            // triggerNameLabel
            // 
            this.triggerNameLabel.AccessibleDescription = null;
            this.triggerNameLabel.AccessibleName = null;
            resources.ApplyResources(this.triggerNameLabel, "triggerNameLabel");
            this.triggerNameLabel.Name = "triggerNameLabel";
            // 
            // triggerFallTextBox
            // 
            this.triggerFallTextBox.AccessibleDescription = null;
            this.triggerFallTextBox.AccessibleName = null;
            resources.ApplyResources(this.triggerFallTextBox, "triggerFallTextBox");
            this.triggerFallTextBox.BackgroundImage = null;
            this.triggerFallTextBox.Name = "triggerFallTextBox";
            this.triggerFallTextBox.RequiredError = null;
            this.triggerFallTextBox.StringValue = "";
            this.triggerFallTextBox.TextChanged += new EventHandler(this.DataChanged);
            // 
            // triggerRiseTextBox
            // 
            this.triggerRiseTextBox.AccessibleDescription = null;
            this.triggerRiseTextBox.AccessibleName = null;
            resources.ApplyResources(this.triggerRiseTextBox, "triggerRiseTextBox");
            this.triggerRiseTextBox.BackgroundImage = null;
            this.triggerRiseTextBox.Name = "triggerRiseTextBox";
            this.triggerRiseTextBox.RequiredError = null;
            this.triggerRiseTextBox.StringValue = "";
            this.triggerRiseTextBox.TextChanged += new EventHandler(this.DataChanged);
            // 
            // triggerFallLabel
            // 
            this.triggerFallLabel.AccessibleDescription = null;
            this.triggerFallLabel.AccessibleName = null;
            resources.ApplyResources(this.triggerFallLabel, "triggerFallLabel");
            this.triggerFallLabel.Name = "triggerFallLabel";
            // 
            // triggerRiseLabel
            // 
            this.triggerRiseLabel.AccessibleDescription = null;
            this.triggerRiseLabel.AccessibleName = null;
            resources.ApplyResources(this.triggerRiseLabel, "triggerRiseLabel");
            this.triggerRiseLabel.Name = "triggerRiseLabel";
            // 
            // dataColumnGroupBox
            // 
            this.dataColumnGroupBox.AccessibleDescription = null;
            this.dataColumnGroupBox.AccessibleName = null;
            resources.ApplyResources(this.dataColumnGroupBox, "dataColumnGroupBox");
            this.dataColumnGroupBox.BackgroundImage = null;
            this.dataColumnGroupBox.Controls.Add(this.bitDefaultLabel);
            this.dataColumnGroupBox.Controls.Add(this.outputFormatGrid);
            this.dataColumnGroupBox.Name = "dataColumnGroupBox";
            this.dataColumnGroupBox.TabStop = false;
            // 
            // bitDefaultLabel
            // 
            this.bitDefaultLabel.AccessibleDescription = null;
            this.bitDefaultLabel.AccessibleName = null;
            resources.ApplyResources(this.bitDefaultLabel, "bitDefaultLabel");
            this.bitDefaultLabel.ForeColor = System.Drawing.Color.CadetBlue;
            this.bitDefaultLabel.Name = "bitDefaultLabel";
            // 
            // outputFormatGrid
            // 
            this.outputFormatGrid.AccessibleDescription = null;
            this.outputFormatGrid.AccessibleName = null;
            this.outputFormatGrid.AllowDragging = AllowDraggingEnum.None;
            this.outputFormatGrid.AllowMerging = AllowMergingEnum.Custom;
            this.outputFormatGrid.AllowSorting = AllowSortingEnum.None;
            resources.ApplyResources(this.outputFormatGrid, "outputFormatGrid");
            this.outputFormatGrid.BackgroundImage = null;
            this.outputFormatGrid.ContextMenuStrip = this.contextMenuStrip;
            this.outputFormatGrid.ExtendLastCol = true;
            this.outputFormatGrid.Name = "outputFormatGrid";
            this.outputFormatGrid.Rows.Count = 10;
            this.outputFormatGrid.Rows.DefaultSize = 16;
            this.outputFormatGrid.ScrollBars = ScrollBars.None;
            this.outputFormatGrid.ScrollOptions = ScrollFlags.DelayedScroll;
            this.outputFormatGrid.SelectedRowList = ((List<int>)(resources.GetObject("outputFormatGrid.SelectedRowList")));
            this.outputFormatGrid.ShowButtons = ShowButtonsEnum.Always;
            this.outputFormatGrid.StyleInfo = resources.GetString("outputFormatGrid.StyleInfo");
            this.outputFormatGrid.ChangeEdit += new EventHandler(this.DataChanged);
            this.outputFormatGrid.KeyDown += new KeyEventHandler(this.outputFormatGrid_KeyDown);
            this.outputFormatGrid.CellButtonClick += new RowColEventHandler(this.outputFormatGrid_CellButtonClick);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.AccessibleDescription = null;
            this.contextMenuStrip.AccessibleName = null;
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.BackgroundImage = null;
            this.contextMenuStrip.Font = null;
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
                this.contextMenuCopySetting,
                this.contextMenuPasteSetting});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // contextMenuCopySetting
            // 
            this.contextMenuCopySetting.AccessibleDescription = null;
            this.contextMenuCopySetting.AccessibleName = null;
            resources.ApplyResources(this.contextMenuCopySetting, "contextMenuCopySetting");
            this.contextMenuCopySetting.BackgroundImage = null;
            this.contextMenuCopySetting.Name = "contextMenuCopySetting";
            this.contextMenuCopySetting.ShortcutKeyDisplayString = null;
            this.contextMenuCopySetting.Click += new EventHandler(this.contextMenuCopySetting_Click);
            // 
            // contextMenuPasteSetting
            // 
            this.contextMenuPasteSetting.AccessibleDescription = null;
            this.contextMenuPasteSetting.AccessibleName = null;
            resources.ApplyResources(this.contextMenuPasteSetting, "contextMenuPasteSetting");
            this.contextMenuPasteSetting.BackgroundImage = null;
            this.contextMenuPasteSetting.Name = "contextMenuPasteSetting";
            this.contextMenuPasteSetting.ShortcutKeyDisplayString = null;
            this.contextMenuPasteSetting.Click += new EventHandler(this.contextMenuPasteSetting_Click);
            // 
            // defaultButton
            // 
            this.defaultButton.AccessibleDescription = null;
            this.defaultButton.AccessibleName = null;
            resources.ApplyResources(this.defaultButton, "defaultButton");
            this.defaultButton.BackgroundImage = null;
            this.defaultButton.Name = "defaultButton";
            this.defaultButton.UseVisualStyleBackColor = true;
            this.defaultButton.Click += new EventHandler(this.defaultButton_Click);
            // 
            // OptionForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.defaultButton);
            this.Controls.Add(this.dataColumnGroupBox);
            this.Controls.Add(this.triggerInformationColumnGroupBox);
            this.Controls.Add(this.dateColumnGroupBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.headlineLabel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.Name = "OptionForm";
            this.dateColumnGroupBox.ResumeLayout(false);
            this.dateColumnGroupBox.PerformLayout();
            this.triggerInformationColumnGroupBox.ResumeLayout(false);
            this.triggerInformationColumnGroupBox.PerformLayout();
            this.dataColumnGroupBox.ResumeLayout(false);
            this.dataColumnGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.outputFormatGrid)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
   }
}
