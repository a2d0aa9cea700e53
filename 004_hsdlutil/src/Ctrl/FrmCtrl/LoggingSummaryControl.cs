/*
 * Shows every logging setting slot of the shared setting data as one row of a grid with two header
 * rows, and lets the user edit, delete, reorder, copy, paste, duplicate and compact those slots.
 * Each action reads and writes the LoggingSettingDataArray held by the DataManager singleton,
 * converting grid rows to array indices by subtracting the fixed header rows, and then calls
 * RedrawGrid, which rewrites all rows and ends in RedrawButtons. Copy and paste pass data through
 * the CopyDataInfo held by the AppManager singleton, which edit, delete, move and compact reset to
 * null. EnterForm starts a change session on the DataManager and LeaveForm commits it, setting
 * isCanceled if the commit throws. Paste and duplicate keep a copy of the array and put it back
 * when CheckConsistency rejects the result.
 */
namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl
{
    #region  using

    using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
    using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
    using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
    using GalleRex.QD81DL96.HSDLUtil.Data;
    using GalleRex.QD81DL96.HSDLUtil.Data.Common;
    using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
    using GalleRex.QD81DL96.HSDLUtil.Data.Error;
    using GalleRex.QD81DL96.HSDLUtil.Properties;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    #endregion

    /// <summary>
    /// LoggingSummaryControl
    /// </summary>
    public partial class LoggingSummaryControl : FormControl
    {
        /// <summary>
        /// NX­
        /// </summary>
        private const ushort CLASS_CODE = 1034;

        /// <summary>
        /// ·©ęę
        /// </summary>
        private int _initSettingIndex = -1;

        /// <summary>
        /// RXg^
        /// </summary>
        public LoggingSummaryControl()
        {
            // The designer setup must run first: it creates the grid with 66 rows, two of them
            // fixed header rows, so every header cell addressed below already exists.
            InitializeComponent();

            // Replaces the ItemName that the designer assigned with this grid's own text.
            this.grdLoggingSummary.ItemName = Properties.Resources.LoggingSummaryControlGrdLoggingSummaryItemName;

            // Columns 0 to 3 have a single caption each, so each is merged down across both header
            // rows (rows 0 and 1); the merges apply because the designer set AllowMerging to
            // Custom.
            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0, 0, 1, 0));
            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0, 1, 1, 1));
            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0, 2, 1, 2));
            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0, 3, 1, 3));

            // Each group below merges header row 0 across several columns and writes one caption
            // per column into row 1; here columns 4 and 5 share one row-0 cell and get separate
            // captions underneath.
            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0, 4, 0, 5));
            this.grdLoggingSummary[1, 4] = Properties.Resources.LoggingSummaryGridLoggingIntervalTypeText;
            this.grdLoggingSummary[1, 5] = Properties.Resources.LoggingSummaryGridLoggingUnitTypeText;

            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0, 6, 0, 7));
            this.grdLoggingSummary[1, 6] = Properties.Resources.LoggingSummaryGridComplexText;
            this.grdLoggingSummary[1, 7] = Properties.Resources.LoggingSummaryGridComplexTypeText;

            // This group spans columns 8 to 11 in row 0, while row-1 captions are written for
            // columns 8, 9 and 10.
            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0, 8, 0, 11));
            this.grdLoggingSummary[1, 8] = Properties.Resources.LoggingSummaryGridBeforeTriggerText;
            this.grdLoggingSummary[1, 9] = Properties.Resources.LoggingSummaryGridAfterTirggerText;
            this.grdLoggingSummary[1, 10] = Properties.Resources.LoggingSummaryGridBufferSizeText;

            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0, 12, 0, 13));
            this.grdLoggingSummary[1, 12] = Properties.Resources.LoggingSummaryGridCsvDateOutputText;
            this.grdLoggingSummary[1, 13] = Properties.Resources.LoggingSummaryGridCsvTriggerOutputText;

            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0, 14, 0, 15));
            this.grdLoggingSummary[1, 14] = Properties.Resources.LoggingSummaryGridBinaryDateOutputText;
            this.grdLoggingSummary[1, 15] = Properties.Resources.LoggingSummaryGridBinaryTriggerOutputText;

            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0, 16, 0, 19));
            this.grdLoggingSummary[1, 16] = Properties.Resources.LoggingSummaryGridFileNameText;
            this.grdLoggingSummary[1, 17] = Properties.Resources.LoggingSummaryGridFileSizeText;
            this.grdLoggingSummary[1, 18] = Properties.Resources.LoggingSummaryGridFileAddText;
            this.grdLoggingSummary[1, 19] = Properties.Resources.LoggingSummaryGridFileCountText;

            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0, 20, 0, 21));
            this.grdLoggingSummary[1, 20] = Properties.Resources.LoggingSummaryGridFtpTransferText;
            this.grdLoggingSummary[1, 21] = Properties.Resources.LoggingSummaryGridMailSendText;

            // Column 22 is merged down both header rows like columns 0 to 3; this code writes no
            // caption text into it.
            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0, 22, 1, 22));

            // Starts the view at the top-left cell once the header cells are set.
            this.grdLoggingSummary.ScrollPosition = new System.Drawing.Point(0,0);
        }

        /// <summary>
        /// ę§ć|CgÉÚ®ŪĮj
        /// </summary>
        public override void EnterForm()
        {
            // Runs the base step first, then opens a change session on the shared data; LeaveForm
            // ends that session with Commit.
            base.EnterForm();
            DataManager dataManager = DataManager.GetInstance();
            dataManager.StartChange();

            // The grid is filled before a row is selected, so the selection lands on current
            // content and RedrawButtons sees the new data.
            RedrawGrid();

            // -1 means no start index was given through InitSettingIndex, so the first body row
            // (grid row 2) is selected; otherwise, for example, index 3 selects grid row 5.
            if (this._initSettingIndex == -1)
            {
                this.grdLoggingSummary.Row = this.grdLoggingSummary.Rows.Fixed;
            }
            else
            {
                this.grdLoggingSummary.Row = this._initSettingIndex + this.grdLoggingSummary.Rows.Fixed;
            }
            // Entering the form clears the changed flag; edits made on this form set it again.
            this._isChanged = false;
        }

        /// <summary>
        /// ę§ć|CgęEØęéĀÉÄŃo³źéŪĮj
        /// </summary>
        /// <param name="isCanceled">æęEØęÉøZby true ĆCAEgĆęęźØęé”ÜB</param>
        public override void LeaveForm(ref bool isCanceled)
        {
            // Base handling runs before the commit is attempted.
            base.LeaveForm(ref isCanceled);

            try
            {
                DataManager dataManager = DataManager.GetInstance();

                // Commit ends the change session that EnterForm started.
                dataManager.Commit();
            }
            catch (AppException ex)
            {
                // On a failed commit the error is shown and isCanceled is set through the ref
                // parameter, telling the caller not to leave this form.
                ex.ShowMessageBox(LoggingSummaryControl.CLASS_CODE, 0);
                isCanceled = true;
            }
        }

        /// <summary>
        /// Åf^Ts[`FbN
        /// </summary>
        /// <returns>µćbZ[W±Ðł</returns>
        private bool CheckConsistency()
        {
            // Runs the checks in a fixed order and stops at the first one that fails, showing its
            // message and returning false; true means every check passed.
            AppCheckResult checkResult;

            checkResult = DataManager.CheckSettingCount();
            if (checkResult.IsError)
            {
                checkResult.ShowMessageBox(LoggingSummaryControl.CLASS_CODE, 0);
                return false;
            }

            checkResult = DataManager.CheckHighSpeedSettingCount();
            if (checkResult.IsError)
            {
                checkResult.ShowMessageBox(LoggingSummaryControl.CLASS_CODE, 0);
                return false;
            }

            // For the continuous-setting count only the first entry of ErrorList is inspected: if
            // it is a DeviceContinuousSettingCountError, a warning worded for pasting is shown in
            // place of the result's own message.
            checkResult = DataManager.CheckContinuousSettingCount();
            if (checkResult.IsError)
            {
                if (checkResult.ErrorList[0] is DeviceContinuousSettingCountError)
                {
                    string mes = Properties.Resources.DeviceContinuousSettingCountErrorPasteSettingMessage;
                    CtrlError e = new CtrlError(GuiIconIdType.Warning, LoggingSummaryControl.CLASS_CODE, 0, mes);
                    e.ShowMessageBox();
                    return false;
                }

                checkResult.ShowMessageBox(LoggingSummaryControl.CLASS_CODE, 0);
                return false;
            }

            DataManager dataManager = DataManager.GetInstance();

            for (int i = 0; i < dataManager.SettingData.LoggingSettingDataArray.Length; i++)
            {
                if (null != dataManager.SettingData.LoggingSettingDataArray[i])
                {
                    string strTriggerIndex;
                    string strTriggerList;
                    LoggingLineData triggerDevice;
                    checkResult = DataManager.CheckTriggerBuffer(SettingType.Logging, i, out strTriggerIndex, out strTriggerList, out triggerDevice);
                    if (checkResult.IsError == false)
                    {
                        break;
                    }
                    CtrlError e = new CtrlError(GuiIconIdType.Warning, LoggingSummaryControl.CLASS_CODE, 0, Properties.Resources.TriggerBufferMaxErrorMessage);
                    e.ShowMessageBox();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Ę_ébN
        /// </summary>
        /// <param name="sender">ænźĮIuWFNg</param>
        /// <param name="e">CxgpÌfÖĮ</param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Opening the editor drops any pending copy and refreshes the toolbar, so paste stays
            // unavailable until a new copy is made.
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            // RedrawButtons enables Edit only for a single selected row inside the array, so this
            // index is valid when reached from the button or a double click; grid row 4 gives
            // index 2.
            int settingIndex = this.grdLoggingSummary.SelectedTopRow - this.grdLoggingSummary.Rows.Fixed;

            DataManager dataManager = DataManager.GetInstance();
            LoggingSettingData[] allLoggingSettingDataArr = dataManager.SettingData.LoggingSettingDataArray;
            // An empty slot means the editor will add a new setting, so the limit on the number of
            // settings is checked first and the form is not changed if that check fails.
            if (null == allLoggingSettingDataArr[settingIndex])
            {
                int settingDataCount;
                AppCheckResult checkResult = DataManager.CheckAddSettingCount(SettingType.Logging, out settingDataCount);
                if (checkResult.IsError)
                {
                    checkResult.ShowMessageBox(LoggingSummaryControl.CLASS_CODE, 0);
                    return;
                }
            }

            bool isCanceled = false;
            // The target form receives the slot index; isCanceled is not read after the call.
            AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.LoggingSetting, settingIndex), ref isCanceled);
        }

        /// <summary>
        /// íf^ĢķÆ
        /// </summary>
        /// <param name="sender">ænźĮIuWFNg</param>
        /// <param name="e">CxgpÌfÖĮ</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DataManager dataManager = DataManager.GetInstance();

            // Grid rows are turned into array indices for the deletion check; grid rows 2 and 5
            // become indices 0 and 3.
            List<int> selectedRows = this.grdLoggingSummary.SelectedRows;
            List<int> selectedTopRows = new List<int>();
            for (int i = 0; i < selectedRows.Count; i++)
            {
                selectedTopRows.Add(selectedRows[i] - this.grdLoggingSummary.Rows.Fixed);
            }

            // The shared check may refuse deletion of these indices, in which case its message is
            // shown and nothing is changed.
            AppCheckResult checkResult = DataManager.CheckDeleteLoggingSettingDataIndex(selectedTopRows);
            if (checkResult.IsError)
            {
                checkResult.ShowMessageBox(LoggingSummaryControl.CLASS_CODE, 0);
                return;
            }
            // Counts filled slots in the selection so that a selection of only empty slots reports
            // that there is nothing to delete instead of asking for confirmation.
            int settingDataCount = 0;
            for (int i = 0; i < selectedRows.Count; i++)
            {
                int settingIndex = selectedRows[i] - this.grdLoggingSummary.Rows.Fixed;

                LoggingSettingData loggingSettingData = dataManager.SettingData.LoggingSettingDataArray[settingIndex];
                if (null != loggingSettingData)
                {
                    settingDataCount++;
                }
            }
            if (0 == settingDataCount)
            {
                CtrlError noneError = new DeleteDataNoneError(LoggingSummaryControl.CLASS_CODE, 0);
                noneError.ShowMessageBox();
                return;
            }

            // The user must confirm with OK; any other answer returns with the data untouched.
            CtrlError ctrlError = new CtrlError(GuiIconIdType.Question, LoggingSummaryControl.CLASS_CODE, 0, Properties.Resources.DeleteConfirmMessage);
            DialogResult dialogResult = ctrlError.ShowMessageBox();
            if (dialogResult != DialogResult.OK)
            {
                return;
            }

            // Deleting only sets each slot to null; the remaining settings keep their indices and
            // the gaps stay until MenuUpperSetting compacts them.
            for (int i = 0; i < selectedRows.Count; i++)
            {
                int settingIndex = selectedRows[i] - this.grdLoggingSummary.Rows.Fixed;  //thisĢLOGGINGĢL\HSLOGGINGĢLENDLOGĢå­

                dataManager.SettingData.LoggingSettingDataArray[settingIndex] = null;    //SettingData
            }

            // The pending copy is dropped so it cannot be pasted after the deletion, and the
            // toolbar is redrawn to reflect that.
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            this._isChanged = true;

            // The grid is redrawn after the data change, then the tree panel and status bar are
            // refreshed from the same data.
            this.RedrawGrid();
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
        }

        /// <summary>
        /// äē
        /// </summary>
        /// <param name="sender">ænźĮIuWFNg</param>
        /// <param name="e">CxgpÌfÖĮ</param>
        private void btnUp_Click(object sender, EventArgs e)
        {
            // The selection list is changed in place and written back to the grid after the moves,
            // so the moved settings stay selected.
            List<int> selectedRows = this.grdLoggingSummary.SelectedRows;

            for (int i = 0; i < selectedRows.Count; i++)
            {
                int settingIndex = selectedRows[i] - this.grdLoggingSummary.Rows.Fixed;  //thisĢLOGGINGĢL\HSLOGGINGĢLENDLOGĢå­

                DataManager dataManager = DataManager.GetInstance();

                LoggingSettingData[] loggingSettingDataArray = dataManager.SettingData.LoggingSettingDataArray;  //SettingData

                // RedrawButtons disables Up when any selected index is 0, so settingIndex - 1 is
                // at least 0 when this runs from the button.
                AppUtil.Swap<LoggingSettingData>(ref loggingSettingDataArray[settingIndex], ref loggingSettingDataArray[settingIndex - 1]);

                // The swap is reported to DataManager.ReplaceLoggingSettingDataIndex as
                // before-to-after index pairs; for index 3 the map is {3→2, 2→3}.
                Dictionary<int, int> indexReplaceList = new Dictionary<int, int>();  //each key is beforeIndex, each value is afterIndex
                indexReplaceList.Add(settingIndex, settingIndex - 1);
                indexReplaceList.Add(settingIndex - 1, settingIndex);
                DataManager.ReplaceLoggingSettingDataIndex(indexReplaceList);

                // Example: with grid rows 3 and 4 listed in that order, index 1 swaps with 0, then
                // index 2 swaps with the new 1, so the block moves up one and the selection
                // becomes rows 2 and 3.
                selectedRows[i] = selectedRows[i] - 1;
            }

            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            this.RedrawGrid();
            this._isChanged = true;
            // Reselects the moved rows before RedrawButtons recomputes the button states for their
            // new positions.
            this.grdLoggingSummary.SelectedRows = selectedRows;
            RedrawButtons();
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
        }

        /// <param name="sender">ænźĮIuWFNg</param>
        /// <param name="e">CxgpÌfÖĮ</param>
        private void btnDown_Click(object sender, EventArgs e)
        {
            List<int> selectedRows = this.grdLoggingSummary.SelectedRows;

            // The selection is walked from its last entry backward so the lower row moves first;
            // for rows 3 and 4 listed in that order, index 2 swaps with 3, then index 1 swaps with
            // the new 2.
            for (int i = (selectedRows.Count - 1); i >= 0; i--)
            {
                int settingIndex = selectedRows[i] - this.grdLoggingSummary.Rows.Fixed;  //thisĢLOGGINGĢL\HSLOGGINGĢLENDLOGĢå­

                DataManager dataManager = DataManager.GetInstance();

                LoggingSettingData[] loggingSettingDataArray = dataManager.SettingData.LoggingSettingDataArray;  //SettingData

                // Down is disabled when any selected index is the last one, so settingIndex + 1
                // stays inside the array when this runs from the button.
                AppUtil.Swap<LoggingSettingData>(ref loggingSettingDataArray[settingIndex], ref loggingSettingDataArray[settingIndex + 1]);

                Dictionary<int, int> indexReplaceList = new Dictionary<int, int>();  //each key is beforeIndex, each value is afterIndex
                indexReplaceList.Add(settingIndex, settingIndex + 1);
                indexReplaceList.Add(settingIndex + 1, settingIndex);
                DataManager.ReplaceLoggingSettingDataIndex(indexReplaceList);

                // The grid row is advanced so the selection follows the moved setting.
                selectedRows[i] = selectedRows[i] + 1;
            }

            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            this.RedrawGrid();
            this._isChanged = true;
            this.grdLoggingSummary.SelectedRows = selectedRows;
            RedrawButtons();
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
        }

        /// <summary>
        /// OŹ`æ
        /// </summary>
        private void RedrawGrid()
        {
            // Rewrites every slot, filled or not, so text left over from a deleted or moved
            // setting is overwritten.
            DataManager dataManager = DataManager.GetInstance();
            LoggingSettingData[] loggingSettingDataArray = dataManager.SettingData.LoggingSettingDataArray;

            for (int i = 0; i < loggingSettingDataArray.Length; i++)
            {
                //row
                int row = i + this.grdLoggingSummary.Rows.Fixed;

                // An empty slot still shows its number, formatted from i + 1 so index 0 reads as
                // setting 1, and all other columns are blanked.
                if (null == loggingSettingDataArray[i])  //loggingSettingData
                {
                    //No
                    string settingDataNo = string.Format(Properties.Resources.SettingDataNoFormat, (i + 1));
                    this.grdLoggingSummary.SetValue(row, 0, settingDataNo);

                    this.grdLoggingSummary.SetValue(row, 1, "");

                    this.grdLoggingSummary.SetValue(row, 2, "");

                    this.grdLoggingSummary.SetValue(row, 3, "");

                    this.grdLoggingSummary.SetValue(row, 4, "");

                    this.grdLoggingSummary.SetValue(row, 5, "");

                    this.grdLoggingSummary.SetValue(row, 6, "");

                    this.grdLoggingSummary.SetValue(row, 7, "");

                    this.grdLoggingSummary.SetValue(row, 8, "");

                    this.grdLoggingSummary.SetValue(row, 9, "");

                    this.grdLoggingSummary.SetValue(row, 10, "");

                    this.grdLoggingSummary.SetValue(row, 11, "");

                    this.grdLoggingSummary.SetValue(row, 12, "");

                    this.grdLoggingSummary.SetValue(row, 13, "");

                    this.grdLoggingSummary.SetValue(row, 14, "");

                    this.grdLoggingSummary.SetValue(row, 15, "");

                    this.grdLoggingSummary.SetValue(row, 16, "");

                    this.grdLoggingSummary.SetValue(row, 17, "");

                    this.grdLoggingSummary.SetValue(row, 18, "");

                    this.grdLoggingSummary.SetValue(row, 19, "");

                    this.grdLoggingSummary.SetValue(row, 20, "");

                    this.grdLoggingSummary.SetValue(row, 21, "");
                }
                else
                {
                    //No
                    string settingDataNo = string.Format(Properties.Resources.SettingDataNoFormat, (i + 1));
                    // A filled slot shows the setting's display strings, one per column in the
                    // order of the header captions; column 11 is not written for filled slots.
                    this.grdLoggingSummary.SetValue(row, 0, settingDataNo);

                    this.grdLoggingSummary.SetValue(row, 1, loggingSettingDataArray[i].StrLoggingName);

                    this.grdLoggingSummary.SetValue(row, 2, loggingSettingDataArray[i].StrLoggingType);

                    this.grdLoggingSummary.SetValue(row, 3, loggingSettingDataArray[i].StrLoggingFileType);

                    this.grdLoggingSummary.SetValue(row, 4, loggingSettingDataArray[i].StrLoggingIntervalType);
                    this.grdLoggingSummary.SetValue(row, 5, loggingSettingDataArray[i].StrLoggingInterval);

                    this.grdLoggingSummary.SetValue(row, 6, loggingSettingDataArray[i].StrComplex);
                    this.grdLoggingSummary.SetValue(row, 7, loggingSettingDataArray[i].StrComplexType);

                    this.grdLoggingSummary.SetValue(row, 8, loggingSettingDataArray[i].StrBeforeTrigger);
                    this.grdLoggingSummary.SetValue(row, 9, loggingSettingDataArray[i].StrAfterTirgger);
                    this.grdLoggingSummary.SetValue(row, 10, loggingSettingDataArray[i].StrBufferSize);

                    this.grdLoggingSummary.SetValue(row, 12, loggingSettingDataArray[i].StrCsvDateOutput);
                    this.grdLoggingSummary.SetValue(row, 13, loggingSettingDataArray[i].StrCsvTriggerOutput);

                    this.grdLoggingSummary.SetValue(row, 14, loggingSettingDataArray[i].StrBinaryDateOutput);
                    this.grdLoggingSummary.SetValue(row, 15, loggingSettingDataArray[i].StrBinaryTriggerOutput);

                    this.grdLoggingSummary.SetValue(row, 16, loggingSettingDataArray[i].StrFileName);
                    this.grdLoggingSummary.SetValue(row, 17, loggingSettingDataArray[i].StrFileSize);
                    this.grdLoggingSummary.SetValue(row, 18, loggingSettingDataArray[i].StrFileAdd);
                    this.grdLoggingSummary.SetValue(row, 19, loggingSettingDataArray[i].StrFileCount);

                    this.grdLoggingSummary.SetValue(row, 20, loggingSettingDataArray[i].StrTransferFtp);
                    this.grdLoggingSummary.SetValue(row, 21, loggingSettingDataArray[i].StrTransferMail);
                }
            }
            // Button states depend on the data just drawn, so they are recomputed last.
            RedrawButtons();
        }

        /// <summary>
        /// £toĢQĶ
        /// </summary>
        private void RedrawButtons()
        {
            DataManager dataManager = DataManager.GetInstance();
            LoggingSettingData[] loggingSettingDataArray = dataManager.SettingData.LoggingSettingDataArray;
            // SelectedTopRow and each selected row are turned into array indices by subtracting
            // the fixed header rows.
            int selectedTopRow = this.grdLoggingSummary.SelectedTopRow - this.grdLoggingSummary.Rows.Fixed;
            List<int> selectedRows = this.grdLoggingSummary.SelectedRows;

            // Edit needs exactly one selected row whose index lies inside the array.
            this.btnEdit.Enabled = ((selectedRows.Count == 1) && (selectedTopRow >= 0) && (selectedTopRow < loggingSettingDataArray.Length));
            // Delete, Up and Down start enabled for any non-empty selection and are then switched
            // off by the per-row checks below.
            this.btnDelete.Enabled = (selectedRows.Count > 0);
            this.btnUp.Enabled = (selectedRows.Count > 0);
            this.btnDown.Enabled = (selectedRows.Count > 0);

            //StQY³itgõzĖźI³źĮss­Wñ·é½Ųj
            for (int i = 0; i < selectedRows.Count; i++)
            {
                // Each selected row can only disable buttons, so a single row that fails a check
                // is enough to turn that button off for the whole selection.
                int rowTop = selectedRows[i] - this.grdLoggingSummary.Rows.Fixed;
                if ((rowTop < 0) || (rowTop >= loggingSettingDataArray.Length))
                {
                    this.btnDelete.Enabled = false;
                }

                // Up needs a slot above, so it is disabled for index 0 as well as for any index
                // outside the array.
                if ((rowTop < 1) || (rowTop >= loggingSettingDataArray.Length))
                {
                    this.btnUp.Enabled = false;
                }
                // Down needs a slot below; with an array of length 64, a selected index of 63
                // disables it.
                if ((rowTop < 0) || (rowTop >= loggingSettingDataArray.Length - 1))
                {
                    this.btnDown.Enabled = false;
                }
            }
        }

        /// <summary>
        /// I vć|Js[Ī³fxgē³
        /// </summary>
        /// <param name="sender">ænźĮIuWFNg</param>
        /// <param name="e">CxgpÌfÖĮ</param>
        private void grdLoggingSummary_SelChange(object sender, EventArgs e)
        {
            // Every selection change recalculates which buttons apply.
            RedrawButtons();
        }

        /// <summary>
        /// JXf[Ģż¹+
        /// </summary>
        /// <returns>czI(true)AsvI(false)</returns>
        public override bool IsMenuCopySettingEnabled()
        {
            // Copy is offered whatever the selection is.
            return true;
        }

        /// <summary>
        /// l[Ģ\t¹+
        /// </summary>
        /// <returns>czI(true)AsvI(false)</returns>
        public override bool IsMenuPasteSettingEnabled()
        {
            // Paste is offered only when a copy exists, was made by a control with this Name from
            // a grid with this grid's Name, and still holds data; MenuPasteSetting nulls CopyData
            // when it writes over the source rows, which turns this off.
            CopyDataInfo copyDataInfo = AppManager.GetInstance().CopyDataInfo;

            if (null == copyDataInfo)
            {
                return false;
            }

            if (copyDataInfo.ClassName != this.Name)
            {
                return false;
            }

            if (copyDataInfo.GridName != this.grdLoggingSummary.Name)
            {
                return false;
            }

            if (null == copyDataInfo.CopyData)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ć|Ōņ+
        /// </summary>
        /// <returns>czI(true)AsvI(false)</returns>
        public override bool IsMenuUpperSettingEnabled()
        {
			return true;
        }

        /// <summary>
        /// JXf[
        /// </summary>
        public override void MenuCopySetting()
        {
            // Records where the copy came from, so IsMenuPasteSettingEnabled accepts it only in
            // this grid.
            if (false == IsMenuCopySettingEnabled())
            {
                return;
            }

            CopyDataInfo copyDataInfo = new CopyDataInfo();
            copyDataInfo.ClassName = this.Name;
            copyDataInfo.GridName = this.grdLoggingSummary.Name;

            List<LoggingSettingData> list = new List<LoggingSettingData>();
            DataManager dataManager = DataManager.GetInstance();
            LoggingSettingData[] loggingSettingDataArray = dataManager.SettingData.LoggingSettingDataArray;
            List<int> selectedRows = this.grdLoggingSummary.SelectedRows;
            // Entries are taken in selection order and empty slots are kept as null, so a paste
            // clears the matching targets; the list holds the array's entries and paste clones
            // each before storing it.
            for (int i = 0; i < selectedRows.Count; i++)
            {
                int row = selectedRows[i] - this.grdLoggingSummary.Rows.Fixed;
                list.Add(loggingSettingDataArray[row]);
            }
            copyDataInfo.CopyData = list;

            // The source grid rows are kept so paste can tell when it writes over them.
            copyDataInfo.RowList = selectedRows;

            // Publishing the copy and redrawing the toolbar lets the toolbar paste become
            // available.
            AppManager.GetInstance().CopyDataInfo = copyDataInfo;
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// l[
        /// </summary>
        public override void MenuPasteSetting()
        {
            if (false == IsMenuPasteSettingEnabled())
            {
                return;
            }

            DataManager dataManager = DataManager.GetInstance();
            LoggingSettingData[] loggingSettingDataArray = dataManager.SettingData.LoggingSettingDataArray;
            // A copy of the current array is kept so every failure path below can put the whole
            // array back; loggingSettingDataArray itself is the live array and is written in
            // place.
            LoggingSettingData[] loggingSettingDataArrayOld = new LoggingSettingData[loggingSettingDataArray.Length];
            Array.Copy(loggingSettingDataArray, loggingSettingDataArrayOld, loggingSettingDataArray.Length);

            CopyDataInfo copyDataInfo = AppManager.GetInstance().CopyDataInfo;
            List<LoggingSettingData> list = (List<LoggingSettingData>)copyDataInfo.CopyData;

            for (int i = 0; i < list.Count; i++)
            {
                // Items land in consecutive slots starting at the top selected row; with grid row
                // 4 on top and three items they fill indices 2, 3 and 4.
                int row = i + (this.grdLoggingSummary.SelectedTopRow - this.grdLoggingSummary.Rows.Fixed);

                // Items that would go past the end are dropped; for an array of length 64 and a
                // start index of 62 only the first two items land.
                if (row < loggingSettingDataArray.Length)
                {
                    // A null item was an empty slot when copied, so the target is cleared, but
                    // only if the delete check allows it; otherwise the snapshot is restored and
                    // the paste stops.
                    if (null == list[i])
                    {
                        AppCheckResult checkResultTmp = DataManager.CheckDeleteLoggingSettingDataIndex(new List<int>() { row });
                        if (checkResultTmp.IsError)
                        {
                            checkResultTmp.ShowMessageBox(LoggingSummaryControl.CLASS_CODE, 0);
                            dataManager.SettingData.LoggingSettingDataArray = loggingSettingDataArrayOld;
                            return;
                        }

                        loggingSettingDataArray[row] = null;
                    }
                    else
                    {
                        // The target slot is emptied before the name lookups run, and a clone is
                        // stored rather than the copied entry itself.
                        loggingSettingDataArray[row] = null;
                        LoggingSettingData loggingSettingData = (LoggingSettingData)list[i].Clone();

                        //¼ĢL­WnźĘęź§
                        string fileName = loggingSettingData.LoggingSaveData.StrFileName;
                        // Both the save file name and the setting name are passed through the
                        // DataManager's NotDuplicate lookups before the clone is placed in the
                        // array.
                        loggingSettingData.LoggingSaveData.StrFileName = DataManager.GetSaveDataFileNameNotDuplicate(SettingType.Logging, fileName);
                        
                        string name = loggingSettingData.StrLoggingName;
                        loggingSettingData.StrLoggingName = DataManager.GetSettingNameNotDuplicate(SettingType.Logging, name);

                        loggingSettingDataArray[row] = loggingSettingData;
                    }
                    dataManager.SettingData.LoggingSettingDataArray = loggingSettingDataArray;
                }
            }

            // The whole paste is checked as one change and rolled back by restoring the snapshot
            // if any count or trigger buffer check fails.
            if (false == CheckConsistency())
            {
                dataManager.SettingData.LoggingSettingDataArray = loggingSettingDataArrayOld;
                return;
            }

            // Here row is a grid row, as are the entries of RowList, so pasting onto any of the
            // copied source rows empties CopyData; copying rows 3 and 4 and pasting with row 4 on
            // top clears it.
            for (int i = 0; i < list.Count; i++)
            {
                int row = i + this.grdLoggingSummary.SelectedTopRow;

                if (copyDataInfo.RowList.Contains(row))
                {
                    copyDataInfo.CopyData = null;
                }
            }

            RedrawGrid();

            this._isChanged = true;

            RedrawButtons();
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// ć|Ōņ
        /// </summary>
        public override void MenuUpperSetting()
        {
            if (false == IsMenuUpperSettingEnabled())
            {
                return;
            }

            Dictionary<int, int> indexReplaceList = new Dictionary<int, int>();  //each key is beforeIndex, each value is afterIndex
            DataManager dataManager = DataManager.GetInstance();
            LoggingSettingData[] loggingSettingDataArrayOld = dataManager.SettingData.LoggingSettingDataArray;
            LoggingSettingData[] loggingSettingDataArrayNew = new LoggingSettingData[loggingSettingDataArrayOld.Length];

            // Filled entries are moved to the front in their existing order, with afterIndex
            // counting how many have been placed; entries at 0, 2 and 5 give the map {0→0, 2→1,
            // 5→2}.
            int afterIndex = 0;
            for (int i = 0; i < loggingSettingDataArrayOld.Length; i++)
            {
                if (null != loggingSettingDataArrayOld[i])
                {
                    indexReplaceList.Add(i, afterIndex);

                    loggingSettingDataArrayNew[afterIndex] = loggingSettingDataArrayOld[i];
                    afterIndex++;
                }
            }
            // The map holds every filled slot, including those that keep their index; empty slots
            // have no entry.
            DataManager.ReplaceLoggingSettingDataIndex(indexReplaceList);

            // The new array has the same length as the old one, with the slots after the last
            // filled entry left null.
            dataManager.SettingData.LoggingSettingDataArray = loggingSettingDataArrayNew;
 
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            RedrawGrid();
            this._isChanged = true;
            // Selection returns to the first body row because the old row positions no longer
            // match the compacted data.
            this.grdLoggingSummary.Row = this.grdLoggingSummary.Rows.Fixed;
            RedrawButtons();
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// íf^Ģķ
        /// </summary>
        /// <param name="settingIndex">Ģķŗf[^CfbNX</param>
        public void MenuDeleteItem(int settingIndex)
        {
            // Removes one slot by index after the same delete check that paste uses; the slot is
            // set to null and the rest are not compacted.
            AppCheckResult checkResultTmp = DataManager.CheckDeleteLoggingSettingDataIndex(new List<int>() { settingIndex });
            if (checkResultTmp.IsError)
            {
                checkResultTmp.ShowMessageBox(LoggingSummaryControl.CLASS_CODE, 0);
                return;
            }

            DataManager dataManager = DataManager.GetInstance();
            dataManager.SettingData.LoggingSettingDataArray[settingIndex] = null;

            this._isChanged = true;

            RedrawGrid();

            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// ŚÝ^ń­
        /// </summary>
        /// <param name="settingIndex">Åf[^CfbNX</param>
        public void MenuCopyItem(int settingIndex)
        {
            int settingDataCount = 0;
            // The add-count check must pass, and the count it reports is used as the destination
            // index for the duplicate; a count of 5 puts it at index 5, shown on grid row 7.
            AppCheckResult checkResult = DataManager.CheckAddSettingCount(SettingType.Logging, out settingDataCount);
            if (checkResult.IsError)
            {
                checkResult.ShowMessageBox(LoggingSummaryControl.CLASS_CODE, 0);
                return;
            }

            DataManager dataManager = DataManager.GetInstance();
            // The source slot is cloned, so it must hold a setting.
            LoggingSettingData addingData = (LoggingSettingData)dataManager.SettingData.LoggingSettingDataArray[settingIndex].Clone();

            LoggingSettingData[] loggingSettingDataArray = dataManager.SettingData.LoggingSettingDataArray;
            // Snapshot taken so the array can be put back if CheckConsistency rejects the
            // duplicate.
            LoggingSettingData[] loggingSettingDataArrayOld = new LoggingSettingData[loggingSettingDataArray.Length];
            Array.Copy(loggingSettingDataArray, loggingSettingDataArrayOld, loggingSettingDataArray.Length);

            string fileName = addingData.LoggingSaveData.StrFileName;
            // The file name and the setting name are made unique before the clone is stored.
            addingData.LoggingSaveData.StrFileName = DataManager.GetSaveDataFileNameNotDuplicate(SettingType.Logging, fileName);

            string name = addingData.StrLoggingName;
            addingData.StrLoggingName = DataManager.GetSettingNameNotDuplicate(SettingType.Logging, name);
            // This writes straight into the live array, which is why the snapshot is restored on
            // failure.
            dataManager.SettingData.LoggingSettingDataArray[settingDataCount] = addingData;
            
            if (false == CheckConsistency())
            {
                dataManager.SettingData.LoggingSettingDataArray = loggingSettingDataArrayOld;
                return;
            }

            RedrawGrid();

            this._isChanged = true;

            // Selects the grid row of the new duplicate.
            this.grdLoggingSummary.Row = settingDataCount + this.grdLoggingSummary.Rows.Fixed;

            RedrawButtons();
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// ·©ęęÅµ
        /// </summary>
        public int InitSettingIndex
        {
            set
            {
                // Only stored here; EnterForm reads it to choose the row to select, with -1
                // meaning the first body row.
                _initSettingIndex = value;
            }
        }

        #region Event

        /// <summary>
        /// O bhčÝ_ubN
        /// </summary>
        /// <param name="sender">ænźĮIuWFNg</param>
        /// <param name="e">CxgpÌfÖĮ</param>
        private void grdLoggingSummary_DoubleClick(object sender, EventArgs e)
        {
            // Double clicks on a header row are ignored; the Y position is only checked when the
            // event carries mouse data.
            if ((e is MouseEventArgs) && (this.grdLoggingSummary.IsRowHeader(((MouseEventArgs)e).Y)))
            {
                return;
            }

            // Goes through the Edit button's handler only when that button is visible and enabled,
            // so the same selection rules apply as for a click.
            if ((this.btnEdit.Visible) && (this.btnEdit.Enabled))
            {
                this.btnEdit_Click(sender, e);
            }
        }

        /// <summary>
        /// L[ųs
        /// </summary>
        /// <param name="sender">ænźĮIuWFNg</param>
        /// <param name="e">CxgpÌfÖĮ</param>
        private void grdLoggingSummary_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key follows the Delete button, including its visible and enabled state.
            if (e.KeyCode == Keys.Delete)
            {
                if ((this.btnDelete.Visible) && (this.btnDelete.Enabled))
                {
                    this.btnDelete_Click(sender, e);
                }
            }
            else if ((e.Modifiers == Keys.Control) && (e.KeyCode == Keys.C))
            {
                // Modifiers must equal Control exactly, so Ctrl+Shift+C does not copy.
                if (IsMenuCopySettingEnabled())
                {
                    MenuCopySetting();
                }
            }
            else if ((e.Modifiers == Keys.Control) && (e.KeyCode == Keys.V))
            {
                // Ctrl+V pastes only when the same conditions as the paste menu item hold.
                if (IsMenuPasteSettingEnabled())
                {
                    MenuPasteSetting();
                   
                }
            }
        }

        /// <summary>
        /// RebNXgĢJ
        /// </summary>
        /// <param name="sender">ænźĮIuWFNg</param>
        /// <param name="e">CxgpÌfÖĮ</param>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Menu items are enabled afresh each time the menu opens, using the same tests as the
            // keyboard shortcuts and the Delete button.
            this.contextMenuCopySetting.Enabled = IsMenuCopySettingEnabled();

            this.contextMenuPasteSetting.Enabled = IsMenuPasteSettingEnabled();

            this.contextMenuDelete.Enabled = ((this.btnDelete.Visible) && (this.btnDelete.Enabled));
        }

        /// <summary>
        /// JXf[ė
        /// </summary>
        /// <param name="sender">ænźĮIuWFNg</param>
        /// <param name="e">CxgpÌfÖĮ</param>
        private void contextMenuCopySetting_Click(object sender, EventArgs e)
        {
            if (IsMenuCopySettingEnabled())
            {
                MenuCopySetting();

                AppManager.GetInstance().RedrawToolBar();
            }
        }

        /// <summary>
        /// l[ė
        /// </summary>
        /// <param name="sender">ænźĮIuWFNg</param>
        /// <param name="e">CxgpÌfÖĮ</param>
        private void contextMenuPasteSetting_Click(object sender, EventArgs e)
        {
            if (IsMenuPasteSettingEnabled())
            {
                MenuPasteSetting();
            }
        }

        /// <summary>
        /// íss
        /// </summary>
        /// <param name="sender">ænźĮIuWFNg</param>
        /// <param name="e">CxgpÌfÖĮ</param>
        private void contextMenuDelete_Click(object sender, EventArgs e)
        {
            // Deletes through the Delete button's handler only when that button is visible and
            // enabled.
            if ((this.btnDelete.Visible) && (this.btnDelete.Enabled))
            {
                this.btnDelete_Click(sender, e);
            }
        }

        #endregion
    }
}
