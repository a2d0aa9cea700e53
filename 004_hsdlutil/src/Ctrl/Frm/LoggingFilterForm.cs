/*
 * Edits the logging filter of one entry in DataManager's LoggingSettingDataArray inside a modal
 * dialog. The filter has an on/off check box, an execute/not-execute choice, a combination type,
 * and an ordered array of filter detail slots shown one per grid row. Load opens a change session
 * with StartChange and fills the controls. Edits, deletions, moves and pastes then write straight
 * into the live DataManager data, and the grid is rebuilt from it after each one. Closing with OK
 * validates, stores a rebuilt LoggingFilterData, optimizes and commits; closing with Cancel asks
 * for confirmation when something changed and then rolls back. When GetDeviceDataHighSpeed is
 * true, the button and menu checks limit work on the slots to the first four.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    public partial class LoggingFilterForm : DialogForm
    {
        #region 定数
        /// <summary>
        /// Class code passed, together with 0, to every error and confirmation message box this
        /// form raises.
        /// </summary>
        private const UInt16 CLASS_CODE = 777;
        /// <summary>
        /// Number of leading filter detail slots that stay usable while GetDeviceDataHighSpeed is
        /// true. RedrawGrid, RedrawButtons, the copy and paste checks and MenuPasteSetting all
        /// compare data indices against it, so indices 0 to 3 stay usable and 4 upward are grayed
        /// or blocked.
        /// </summary>
        private const int FILTER_DETAIL_DATA_COUNT_PER_ROW = 4;
        #endregion

        #region メンバ
        /// <summary>
        /// Forwarded to the DataManager helpers (high-speed check, summaries, optimization) and to
        /// FilterForm.
        /// </summary>
        private SettingType _settingType;
        /// <summary>
        /// Index into LoggingSettingDataArray of the setting being edited. It stays -1 until
        /// SettingIndex is assigned, so the caller must set it before showing the form or the array
        /// lookups in Load throw.
        /// </summary>
        private int _settingIndex = -1;
        #endregion

        #region フィールド
        /// <summary>
        /// Row colors for usable slots, for slots blocked by the high-speed limit while filtering
        /// is on, and for every slot while filtering is off. They are created once in the
        /// constructor and applied per row by RedrawGrid.
        /// </summary>
        private C1.Win.C1FlexGrid.CellStyle cellStyleEnabled;
        private C1.Win.C1FlexGrid.CellStyle cellStyleDisabled;
        private C1.Win.C1FlexGrid.CellStyle cellStyleGridDisabled;

        /// <summary>
        /// Set by DataChanged and by each accepted edit, delete, move and paste. Load clears it
        /// last, and a Cancel close asks for confirmation only while it is true.
        /// </summary>
        bool isChanged = false;
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// Builds the controls, clears the shared copy buffer held by AppManager, redraws the
        /// toolbar, and prepares the cell styles and combination choices. No setting data is read
        /// until Load.
        /// </summary>
        public LoggingFilterForm()
        {
            InitializeComponent();

            // フォームがロードされる前に項目名を設定する
            this.cmbCombination.ItemName = Resources.LoggingFilterFormCmbCombinationItemName;
            // Item names are set right after InitializeComponent so they are in place before Load;
            // CheckRequired puts the combo box name into its required-field error.
            this.grdFilterSetting.ItemName = Resources.LoggingFilterFormGrdFilterSettingItemName;

            // 選択項目のコピー情報
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            this.cellStyleEnabled = this.grdFilterSetting.Styles.Add("Enabled");
            this.cellStyleEnabled.BackColor = System.Drawing.Color.AliceBlue;
            this.cellStyleDisabled = this.grdFilterSetting.Styles.Add("Disabled");
            this.cellStyleDisabled.BackColor = System.Drawing.Color.LightGray;
            this.cellStyleGridDisabled = this.grdFilterSetting.Styles.Add("GridDisabled");
            this.cellStyleGridDisabled.BackColor = System.Drawing.SystemColors.ControlDark;

            SortedList<int, string> sortedList;

            // The keys are the numeric FilterCombinationType values that Load and FormClosing
            // convert to and from. SortedList keeps them in key order, so the map reads None (0),
            // Or (1), And (2) whatever order the Add calls use.
            sortedList = new SortedList<int, string>();
            sortedList.Add(0, Resources.FilterCombinationTypeNoneText);
            sortedList.Add(2, Resources.FilterCombinationTypeAndText);
            sortedList.Add(1, Resources.FilterCombinationTypeOrText);
            this.cmbCombination.DataMap = sortedList;
            // -1 is none of the DataMap keys; Load replaces it with the stored combination type.
            this.cmbCombination.IntValue = -1;
        }

        /// <summary>
        /// 設定タイプを所定の型で指定する。
        /// </summary>
        public SettingType SettingType
        {
            set
            {
                this._settingType = value;
            }
        }

        /// <summary>
        /// 設定インデックスを指定する。
        /// </summary>
        public int SettingIndex
        {
            // Write-only, like SettingType; both are read by nearly every data access in this
            // form.
            set
            {
                this._settingIndex = value;
            }
        }

        #endregion

        #region コントロールのイベントハンドラ

        /// <summary>
        /// Opens a DataManager change session that FormClosing ends with Commit or Rollback. It
        /// then copies the stored flag, execution type and combination type into the controls.
        /// </summary>
        private void LoggingFilterForm_Load(object sender, EventArgs e)
        {
            DataManager dataManager = DataManager.GetInstance();

            // 後の処理のために変更開始
            dataManager.StartChange();

            int settingIndex = this._settingIndex;

            LoggingFilterData loggingFilterData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingFilterData;
            // Any change events these assignments raise go through DataChanged and set isChanged,
            // which is why the flag is cleared at the end of Load.
            this.chkFilter.BoolValue = loggingFilterData.BFilter;
            this.rdoExeTypeExe.BoolValue = loggingFilterData.ExeType == ExeType.Exe;
            this.rdoExeTypeNotExe.BoolValue = loggingFilterData.ExeType == ExeType.NotExe;
            this.cmbCombination.IntValue = (int)loggingFilterData.FilterCombinationType;

            // RedrawControls(null) applies the check box state to the other controls and also
            // writes BFilter back into the live data.
            RedrawGrid();
            RedrawControls(null);

            // 変更なし状態に戻しておく
            isChanged = false;
        }

        /// <summary>
        /// OK path: required check, rebuild and store LoggingFilterData, consistency check,
        /// optimize, commit. Any failure sets e.Cancel, so the dialog stays open and no commit
        /// happens. Cancel path: confirm discarding when isChanged, then roll back. Any other
        /// DialogResult closes without either step.
        /// </summary>
        private void LoggingFilterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (((Form)sender).DialogResult == DialogResult.OK)
            {
                // 整合性チェック(必須チェック)
                if (!CheckRequired())
                {
                    e.Cancel = true;
                    return;
                }

                DataManager dataManager = DataManager.GetInstance();

                // The fresh object takes the live detail array by reference plus the three control
                // values; everything else it holds keeps the LoggingFilterData constructor
                // defaults.
                LoggingFilterData loggingFilterData = new LoggingFilterData();

                // グリッドで指定されたものをコミット設定する
                int settingIndex = this._settingIndex;

                loggingFilterData.FilterDetailDataArray =
                    dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingFilterData.FilterDetailDataArray;

                loggingFilterData.BFilter = this.chkFilter.BoolValue;
                // If neither radio button is selected, ExeType keeps the constructor's default.
                if (this.rdoExeTypeExe.BoolValue)
                {
                    loggingFilterData.ExeType = ExeType.Exe;
                }
                if (this.rdoExeTypeNotExe.BoolValue)
                {
                    loggingFilterData.ExeType = ExeType.NotExe;
                }
                // The combo value goes through sbyte before becoming FilterCombinationType; the
                // DataMap keys 0 to 2 fit that range.
                loggingFilterData.FilterCombinationType = (FilterCombinationType)(sbyte)cmbCombination.IntValue;

                // The rebuilt object replaces the stored one before OptimizeDeviceData is called
                // with the same setting type and index.
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingFilterData = loggingFilterData;

                // 整合性チェック(エラーになるならバリデートエラー)
                if (!CheckConsistency())
                {
                    e.Cancel = true;
                    return;
                }

                // 最適化(できたデバイスを整頓、できなかったデバイスは末尾に)
                DataManager.OptimizeDeviceData(this._settingType, this._settingIndex);

                // If Commit throws AppException, its message is shown and the close is cancelled,
                // so the user can retry or cancel.
                try
                {
                    dataManager.Commit();
                }
                catch (AppException appEx)
                {
                    appEx.ShowMessageBox(CLASS_CODE, 0);
                    e.Cancel = true;
                    return;
                }
            }
            else if (((Form)sender).DialogResult == DialogResult.Cancel)
            {
                // Without changes the confirmation is skipped and the rollback runs at once.
                if (isChanged)
                {
                    CtrlError ctrlError;
                    ctrlError = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Resources.DialogCancelConfirmMessage);
                    if (ctrlError.ShowMessageBox() != DialogResult.OK)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                DataManager dataManager = DataManager.GetInstance();
                // Rollback is the counterpart of StartChange in Load. The live writes from
                // RedrawControls, deletions, moves and pastes all happen between the two.
                dataManager.Rollback();
            }
        }

        #endregion

        #region 非公開メソッド
        /// <summary>
        /// Returns false after showing a message in two cases: the combination type is still None
        /// (0) while the combo box is enabled, or filtering is on with no filled detail slot and
        /// the user declines to continue. Accepting that prompt unchecks chkFilter, whose
        /// CheckedChanged runs DataChanged, so FormClosing then reads the cleared check box.
        /// </summary>
        private bool CheckRequired()
        {
            List<AppError> errors = new List<AppError>();

            // The combo box is enabled only while chkFilter is checked (see RedrawControls), so
            // the None test applies only when filtering is on.
            if (this.cmbCombination.Enabled)
            {
                if ((sbyte)this.cmbCombination.IntValue == 0)
                {
                    errors.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, this.cmbCombination.ItemName));
                }
            }
            
            AppCheckResult appCheckResult = new AppCheckResult(errors);

            if (appCheckResult.IsError)
            {
                appCheckResult.ShowMessageBox(CLASS_CODE, 0);
                return false;
            }

            DataManager dataManager = DataManager.GetInstance();

            FilterDetailData[] filterDetailDataArray = dataManager.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingFilterData.FilterDetailDataArray;

            // Counts non-null slots; an array of all nulls gives 0.
            int count = 0;
            foreach (FilterDetailData filterDetailData in filterDetailDataArray)
            {
                if (filterDetailData != null)
                {
                    count++;
                }
            }

            if (count == 0 && this.chkFilter.Checked)
            {
                //処理を続行するか確認
                CtrlError ctrlError  = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Resources.FilterDetailDataRequiredConfirmTriggerMessage);

                // With OK, filtering is switched off and the close continues. With Cancel, false
                // keeps the dialog open.
                DialogResult dialogResult = ctrlError.ShowMessageBox(MessageBoxButtons.OKCancel);

                if(dialogResult == DialogResult.OK){
                    this.chkFilter.Checked = false;
                }else{
                    return false;
                }
            }
            return true;
        }

        private bool CheckConsistency()
        {
            return true;
        }

        /// <summary>
        /// 指定したコントロールからの値の変更を通知する。
        /// </summary>
        /// <param name="sender">呼び出し元のコントロール</param>
        private void DataChanged(object sender, System.EventArgs e)
        {
            // Shared change handler for chkFilter, both radio buttons and the combo box; the
            // sender tells RedrawControls which branch to run.
            RedrawControls(sender);
            isChanged = true;
        }

        /// <summary>
        /// コントロールの有効無効情報データ更新を行います。
        /// </summary>
        /// <param name="sender">送信元のコントロール</param>
        private void RedrawControls(object sender)
        {
            // A null sender, as passed from Load, becomes a chkFilter update. The combo box has no
            // branch, so its changes only set isChanged.
            if (sender == null)
            {
                RedrawControls(this.chkFilter);
            }

            // When checked, the filter controls are enabled and RedrawButtons narrows the four
            // grid buttons to the selection; when unchecked, they are disabled. Either way BFilter
            // is written into the live data at once, so RedrawGrid picks up the new flag for its
            // row colors.
            if (sender == this.chkFilter)
            {
                if (this.chkFilter.Checked)
                {
                    this.rdoExeTypeExe.Enabled = true;
                    this.rdoExeTypeNotExe.Enabled = true;
                    this.grdFilterSetting.Enabled = true;
                    this.btnEdit.Enabled = true;
                    this.btnDelete.Enabled = true;
                    this.cmbCombination.Enabled = true;
                    this.btnUp.Enabled = true;
                    this.btnDown.Enabled = true;
                    RedrawButtons();
                }
                else
                {
                    this.rdoExeTypeExe.Enabled = false;
                    this.rdoExeTypeNotExe.Enabled = false;
                    this.grdFilterSetting.Enabled = false;
                    this.btnEdit.Enabled = false;
                    this.btnDelete.Enabled = false;
                    this.cmbCombination.Enabled = false;
                    this.btnUp.Enabled = false;
                    this.btnDown.Enabled = false;
                }

                DataManager dataManager = DataManager.GetInstance();

                int settingIndex = this._settingIndex;
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingFilterData.BFilter = this.chkFilter.BoolValue;
                RedrawGrid();

                AppManager.GetInstance().RedrawToolBar();
            }

            // Either radio button writes the selected ExeType straight into the live
            // LoggingFilterData.
            if (sender == this.rdoExeTypeExe || sender == this.rdoExeTypeNotExe)
            {
                int settingIndex = this._settingIndex;

                DataManager dataManager = DataManager.GetInstance();

                LoggingFilterData loggingFilterData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingFilterData; 

                if (this.rdoExeTypeExe.BoolValue)
                {
                    loggingFilterData.ExeType = ExeType.Exe;
                }

                if (this.rdoExeTypeNotExe.BoolValue)
                {
                    loggingFilterData.ExeType = ExeType.NotExe;
                }

                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingFilterData = loggingFilterData;
            }
        }

        /// <summary>
        /// Rebuilds the grid rows from the live detail array, with data index i on grid row i +
        /// Rows.Fixed. Column 0 shows the slot number, formatted from i + 1. Columns 1 and 2 show
        /// the filter type and DataManager's summary, or stay empty for a null slot.
        /// </summary>
        private void RedrawGrid()
        {
            int settingIndex = this._settingIndex;
            DataManager dataManager = DataManager.GetInstance();
            FilterDetailData[] filterDetailDataArray = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingFilterData.FilterDetailDataArray;

            for (int i = 0; i < filterDetailDataArray.Length; i++)
            {
                int rows = i + this.grdFilterSetting.Rows.Fixed;

                LoggingFilterData loggingFilterData = DataManager.GetInstance().SettingData.LoggingSettingDataArray[settingIndex].LoggingFilterData;

                bool bFilterSetting = loggingFilterData.BFilter;

                // Example: with filtering on and high-speed true, indices 0 to 3 get the Enabled
                // style and 4 upward the Disabled style. With filtering off, every row gets
                // GridDisabled whatever the high-speed state.
                if (DataManager.GetDeviceDataHighSpeed(this._settingType, this._settingIndex) && i >= FILTER_DETAIL_DATA_COUNT_PER_ROW)
                {
                    bFilterSetting = false;
                }

                if(bFilterSetting){
                    this.grdFilterSetting.SetCellStyle(rows, 1, this.cellStyleEnabled);
                    this.grdFilterSetting.SetCellStyle(rows, 2, this.cellStyleEnabled);
                }else if (loggingFilterData.BFilter){
                    this.grdFilterSetting.SetCellStyle(rows, 1, this.cellStyleDisabled);
                    this.grdFilterSetting.SetCellStyle(rows, 2, this.cellStyleDisabled);
                }else{
                    this.grdFilterSetting.SetCellStyle(rows, 1, this.cellStyleGridDisabled);
                    this.grdFilterSetting.SetCellStyle(rows, 2, this.cellStyleGridDisabled);
                }


                if (filterDetailDataArray[i] == null)
                {
                    string str1 = string.Format(Resources.FilterDetailDataNoFormat, i + 1);
                    this.grdFilterSetting.SetValue(rows, 0, str1);
                    this.grdFilterSetting.SetValue(rows, 1, "");
                    this.grdFilterSetting.SetValue(rows, 2, "");
                }
                else
                {
                    string str1 = string.Format(Resources.FilterDetailDataNoFormat, i + 1);
                    this.grdFilterSetting.SetValue(rows, 0, str1);
                    this.grdFilterSetting.SetValue(rows, 1, filterDetailDataArray[i].StrFilterType);
                    this.grdFilterSetting.SetValue(rows, 2, DataManager.GetFilterSummary(filterDetailDataArray[i], this._settingType, this._settingIndex));
                }
            }
            // Ends with RedrawButtons because the button limits depend on the same array length
            // and high-speed state.
            RedrawButtons();
        }

        /// <summary>
        /// Converts grid rows to data indices by subtracting Rows.Fixed. Edit needs exactly one
        /// selected row whose top index is inside the usable range: the first four slots under
        /// high-speed, otherwise the whole array.
        /// </summary>
        private void RedrawButtons()
        {
            int settingIndex = this._settingIndex;
            DataManager dataManager = DataManager.GetInstance();
            FilterDetailData[] filterDetailDataArray = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingFilterData.FilterDetailDataArray;

            int selectedRow = this.grdFilterSetting.SelectedTopRow - this.grdFilterSetting.Rows.Fixed;
            List<int> selectedRowList = this.grdFilterSetting.SelectedRows;

            if (DataManager.GetDeviceDataHighSpeed(this._settingType, this._settingIndex))
            {
                this.btnEdit.Enabled = selectedRowList.Count == 1 && selectedRow >= 0 && selectedRow < FILTER_DETAIL_DATA_COUNT_PER_ROW;

            }
            else
            {
                this.btnEdit.Enabled = selectedRowList.Count == 1 && selectedRow >= 0 && selectedRow < filterDetailDataArray.Length;
            }
            // Delete, Up and Down start enabled for any selection, then each selected index can
            // switch one off: Delete if outside the range, Up at index 0, Down at the last usable
            // index. This keeps moves from swapping past either end.
            this.btnDelete.Enabled = selectedRowList.Count > 0;
            this.btnUp.Enabled = selectedRowList.Count > 0;
            this.btnDown.Enabled = selectedRowList.Count > 0;

            for (int i = 0; i < selectedRowList.Count; i++)
            {
                int selectedRowIdx = selectedRowList[i] - this.grdFilterSetting.Rows.Fixed;

                if (DataManager.GetDeviceDataHighSpeed(this._settingType, this._settingIndex))
                {
                    //選択先グループ内の行に対して、high_speed判定を行う
                    if (selectedRowIdx < 0 || selectedRowIdx >= FILTER_DETAIL_DATA_COUNT_PER_ROW)
                    {
                        this.btnDelete.Enabled = false;
                    }

                    // Example under high-speed: selecting indices 1 and 3 keeps Delete and Up, but
                    // 3 is the last of the four usable slots, so Down is switched off.
                    if (selectedRowIdx < 1 || selectedRowIdx >= FILTER_DETAIL_DATA_COUNT_PER_ROW)
                    {
                        this.btnUp.Enabled = false;
                    }

                    if (selectedRowIdx < 0 || selectedRowIdx >= FILTER_DETAIL_DATA_COUNT_PER_ROW - 1)
                    {
                        this.btnDown.Enabled = false;
                    }
                }
                else
                {
                    if (selectedRowIdx < 0 || selectedRowIdx >= filterDetailDataArray.Length)
                    {
                        this.btnDelete.Enabled = false;
                    }

                    if (selectedRowIdx < 1 || selectedRowIdx >= filterDetailDataArray.Length)
                    {
                        this.btnUp.Enabled = false;
                    }

                    if (selectedRowIdx < 0 || selectedRowIdx >= filterDetailDataArray.Length - 1)
                    {
                        this.btnDown.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Clears the shared copy buffer and opens FilterForm on the top selected slot. On OK it
        /// sets isChanged and rebuilds the grid from DataManager, so whatever FilterForm stored
        /// there is shown.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            DataManager dataManager = DataManager.GetInstance();
            int selectedRow = this.grdFilterSetting.SelectedTopRow - this.grdFilterSetting.Rows.Fixed; ;

            using (FilterForm filterForm = new FilterForm())
            {
                filterForm.SettingType = this._settingType;
                filterForm.SettingIndex = this._settingIndex;
                filterForm.FilterIndex = selectedRow;

                if (filterForm.ShowDialog() == DialogResult.OK)
                {
                    isChanged = true;
                    RedrawGrid();
                }
            }
        }

        /// <summary>
        /// Deletes by setting every selected slot to null and then calling OptimizeDeviceData. When
        /// all selected slots are already null, it shows DeleteDataNoneError and stops before the
        /// confirmation.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DataManager dataManager = DataManager.GetInstance();
            List<int> selectedRows = this.grdFilterSetting.SelectedRows;

            int settingIndex = this._settingIndex;

            // Selected rows index the detail array directly; the range limits RedrawButtons puts
            // on btnDelete keep them inside it.
            int count = 0;
            for (int i = 0; i < selectedRows.Count; i++)
            {
                int selectedRow = selectedRows[i] - this.grdFilterSetting.Rows.Fixed;
                FilterDetailData filterDetailData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingFilterData.FilterDetailDataArray[selectedRow];
                if (filterDetailData != null)
                {
                    count++;
                }
            }

            if (count == 0)
            {
                CtrlError ctrlErrorToDeleteNoneError = new Data.Error.DeleteDataNoneError(CLASS_CODE, 0);
                ctrlErrorToDeleteNoneError.ShowMessageBox();
                return;
            }

            CtrlError ctrlError = new CtrlError(
                GuiIconIdType.Warning, CLASS_CODE, 0, Resources.DeleteConfirmMessage);

            DialogResult result = ctrlError.ShowMessageBox();
            if (result != DialogResult.OK)
            {
                return;
            }

            for (int i = 0; i < selectedRows.Count; i++)
            {
                int selectedRow = selectedRows[i] - this.grdFilterSetting.Rows.Fixed;
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingFilterData.FilterDetailDataArray[selectedRow] = null;
            }

            // 最適化(できたデバイスを整頓、できなかったデバイスは末尾に)
            DataManager.OptimizeDeviceData(this._settingType, this._settingIndex);

            // Deletion clears the shared copy buffer, so a later paste needs a new copy.
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            isChanged = true;

            RedrawGrid();
        }

        /// <summary>
        /// Swaps each selected slot with the one above it, walking the list front to back. With
        /// ascending rows, a block such as indices 2 and 3 moves as one: 2 swaps with 1, then 3
        /// swaps with the new 2. Up is disabled while any selected index is 0, which keeps
        /// selectedRow - 1 in range.
        /// </summary>
        private void btnUp_Click(object sender, System.EventArgs e)
        {
            List<int> selectedRows = this.grdFilterSetting.SelectedRows;
            for (int i = 0; i < selectedRows.Count; i++)
            {
                int settingIndex = this._settingIndex;
                int selectedRow = selectedRows[i] - this.grdFilterSetting.Rows.Fixed;
                DataManager dataManager = DataManager.GetInstance();
                FilterDetailData[] filterDetailDataArray = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingFilterData.FilterDetailDataArray;

                AppUtil.Swap<FilterDetailData>(ref filterDetailDataArray[selectedRow], ref filterDetailDataArray[selectedRow - 1]);

                // Shifts each grid row number by one so the reassigned selection follows the moved
                // slots.
                selectedRows[i] = selectedRows[i] - 1;
            }

            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            RedrawGrid();
            isChanged = true;

            // The selection is set after RedrawGrid, and RedrawButtons then recomputes the limits
            // for the new positions.
            this.grdFilterSetting.SelectedRows = selectedRows;
            RedrawButtons();
        }

        /// <summary>
        /// Mirror of btnUp_Click, walking the list back to front, so with ascending rows the bottom
        /// slot of a block moves first. Down is disabled when any selected index is the last usable
        /// one, which keeps selectedRow + 1 in range.
        /// </summary>
        private void btnDown_Click(object sender, System.EventArgs e)
        {
            List<int> selectedRows = this.grdFilterSetting.SelectedRows;
            for (int i = selectedRows.Count - 1; i >= 0; i--)
            {
                int settingIndex = this._settingIndex;
                int selectedRow = selectedRows[i] - this.grdFilterSetting.Rows.Fixed;
                DataManager dataManager = DataManager.GetInstance();
                FilterDetailData[] filterDetailDataArray = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingFilterData.FilterDetailDataArray;

                AppUtil.Swap<FilterDetailData>(ref filterDetailDataArray[selectedRow], ref filterDetailDataArray[selectedRow + 1]);

                selectedRows[i] = selectedRows[i] + 1;
            }

            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            RedrawGrid();
            isChanged = true;

            this.grdFilterSetting.SelectedRows = selectedRows;
            RedrawButtons();
        }

        private void grdFilterSetting_SelChange(object sender, EventArgs e)
        {
            // A selection change re-runs the button limits and redraws the application toolbar.
            RedrawButtons();
            AppManager.GetInstance().RedrawToolBar();
        }

        private void grdFilterSetting_DoubleClick(object sender, EventArgs e)
        {
            // Acts like Edit, but only when Edit is visible and enabled. If the event carries
            // mouse coordinates, a double-click on a header row is ignored; other event args skip
            // the header test.
            MouseEventArgs mouseEventArgs = e as MouseEventArgs;
            if (mouseEventArgs != null)
            {
                if (this.grdFilterSetting.IsRowHeader(mouseEventArgs.Y))
                {
                    //ヘッダー部分ダブルクリック時に処理させないために
                    return;
                }
            }

            if (btnEdit.Visible && btnEdit.Enabled)
            {
                btnEdit_Click(sender, e);
            }
        }

        private void grdFilterSetting_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete, Ctrl+C and Ctrl+V reuse the button and menu logic under the same enabled
            // checks. Modifiers must equal Control exactly, so Ctrl+Shift+C or Ctrl+Shift+V do
            // nothing.
            if (e.KeyCode == Keys.Delete)
            {
                if (btnDelete.Visible && btnDelete.Enabled)
                {
                    btnDelete_Click(sender, e);
                }
            }
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.C)
            {
                if (IsMenuCopySettingEnabled())
                {
                    MenuCopySetting();
                }
            }
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V)
            {
                if (IsMenuPasteSettingEnabled())
                {
                    MenuPasteSetting();
                }
            }
        }

        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Sets the menu items from the same checks as the keyboard shortcuts each time the
            // grid's menu opens; Delete follows btnDelete's current state.
            this.contextMenuCopySetting.Enabled = IsMenuCopySettingEnabled();
            this.contextMenuPasteSetting.Enabled = IsMenuPasteSettingEnabled();
            this.contextMenuDelete.Enabled = this.btnDelete.Visible && this.btnDelete.Enabled;
        }

        private void contextMenuCopySetting_Click(object sender, EventArgs e)
        {
            if (IsMenuCopySettingEnabled())
            {
                // Unlike the Ctrl+C path, the menu copy redraws the toolbar afterwards.
                MenuCopySetting();
                AppManager.GetInstance().RedrawToolBar();
            }
        }

        private void contextMenuPasteSetting_Click(object sender, EventArgs e)
        {
            if (IsMenuPasteSettingEnabled())
            {
                MenuPasteSetting();
            }
        }

        private void contextMenuDelete_Click(object sender, EventArgs e)
        {
            if (this.btnDelete.Visible && this.btnDelete.Enabled)
            {
                btnDelete_Click(sender, e);
            }
        }

        private bool IsMenuCopySettingEnabled()
        {
            // Under high-speed, every selected index must lie in 0 to 3. Otherwise copying is
            // always allowed, even with no selection.
            List<int> selectedRows = this.grdFilterSetting.SelectedRows;

            if (DataManager.GetDeviceDataHighSpeed(this._settingType, this._settingIndex))
            {
                for (int i = 0; i < selectedRows.Count; i++)
                {
                    int selectedRow = selectedRows[i] - this.grdFilterSetting.Rows.Fixed;

                    if (selectedRow < 0 || selectedRow >= FILTER_DETAIL_DATA_COUNT_PER_ROW)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        private bool IsMenuPasteSettingEnabled()
        {
            // Applies the same high-speed range test as copying. It then requires a copy buffer,
            // made by a form with this Name from a grid with this grid's Name, that still holds
            // data. MenuPasteSetting clears CopyData when a paste lands on the copied rows, so
            // this returns false until the next copy.
            List<int> selectedRows = this.grdFilterSetting.SelectedRows;

            if (DataManager.GetDeviceDataHighSpeed(this._settingType, this._settingIndex))
            {
                for (int i = 0; i < selectedRows.Count; i++)
                {
                    int selectedRow = selectedRows[i] - this.grdFilterSetting.Rows.Fixed;

                    if (selectedRow < 0 || selectedRow >= FILTER_DETAIL_DATA_COUNT_PER_ROW)
                    {
                        return false;
                    }
                }
            }

            // コピー元チェック
            CopyDataInfo copyDataInfo = AppManager.GetInstance().CopyDataInfo;
            if (copyDataInfo == null)
            {
                return false;
            }
            if (copyDataInfo.ClassName != this.Name)
            {
                return false;
            }
            if (copyDataInfo.GridName != this.grdFilterSetting.Name)
            {
                return false;
            }
            if (copyDataInfo.CopyData == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Stores in AppManager the selected slot objects in selection order, nulls included,
        /// tagged with this form's and grid's Name. MenuPasteSetting clones them when pasting.
        /// RowList keeps grid row numbers with Rows.Fixed included, for the overlap test after a
        /// paste.
        /// </summary>
        private void MenuCopySetting()
        {
            if (!IsMenuCopySettingEnabled())
            {
                return;
            }

            // コピー先選択状況
            CopyDataInfo copyDataInfo = new CopyDataInfo();

            copyDataInfo.ClassName = this.Name;
            copyDataInfo.GridName = this.grdFilterSetting.Name;

            List<FilterDetailData> copyDataList = new List<FilterDetailData>();

            int settingIndex = this._settingIndex;
            DataManager dataManager = DataManager.GetInstance();
            FilterDetailData[] filterDetailDataArray = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingFilterData.FilterDetailDataArray;
            List<int> selectedRows = this.grdFilterSetting.SelectedRows;
            for (int i = 0; i < selectedRows.Count; i++)
            {
                int index = selectedRows[i] - this.grdFilterSetting.Rows.Fixed;
                copyDataList.Add(filterDetailDataArray[index]);
            }

            copyDataInfo.CopyData = copyDataList;
            copyDataInfo.RowList = selectedRows;
            AppManager.GetInstance().CopyDataInfo = copyDataInfo;
        }

        /// <summary>
        /// Writes the copied entries in order into consecutive slots starting at the top selected
        /// data index. Each non-null entry is cloned; a null entry nulls its slot. Entries falling
        /// past the array end, or past index 3 under high-speed, are dropped. Example: three
        /// entries pasted at index 6 of an eight-slot array fill slots 6 and 7 and drop the third.
        /// </summary>
        private void MenuPasteSetting()
        {
            // 貼付け選択状況
            if (!IsMenuPasteSettingEnabled())
            {
                return;
            }

            int settingIndex = this._settingIndex;
            DataManager dataManager = DataManager.GetInstance();
            // This is the live array: writes below change the setting directly, and the later
            // assignment stores the same array back.
            FilterDetailData[] writeFilterDetailDataArray = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingFilterData.FilterDetailDataArray;

            //コピー前の状態をコピー
            FilterDetailData[] copyFilterDetailDataArray = new FilterDetailData[writeFilterDetailDataArray.Length];
            Array.Copy(writeFilterDetailDataArray, copyFilterDetailDataArray, writeFilterDetailDataArray.Length);

            CopyDataInfo copyDataInfo = AppManager.GetInstance().CopyDataInfo;
            List<FilterDetailData> copyDataList = (List<FilterDetailData>)copyDataInfo.CopyData;
            for (int i = 0; i < copyDataList.Count; i++)
            {
                // 貼付け先へ貼付けていく。
                int row = i + (this.grdFilterSetting.SelectedTopRow - this.grdFilterSetting.Rows.Fixed);

                //既にデータが登録されている場合は、今までの値を上書き
                if ((!DataManager.GetDeviceDataHighSpeed(this._settingType, this._settingIndex)) || row < FILTER_DETAIL_DATA_COUNT_PER_ROW)
                {
                    if (row < writeFilterDetailDataArray.Length)
                    {
                        if (copyDataList[i] == null)
                        {
                            writeFilterDetailDataArray[row] = null;
                        }
                        else
                        {
                            writeFilterDetailDataArray[row] = (FilterDetailData)copyDataList[i].Clone();
                        }
                    }
                }
            }

            dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingFilterData.FilterDetailDataArray = writeFilterDetailDataArray;

            for(int i = 0; i < copyDataList.Count; i++)
            {
                // SelectedTopRow is used without subtracting Rows.Fixed, matching the grid row
                // numbers in RowList. For example, copying grid rows 2 and 3 and pasting at grid
                // row 3 hits row 3, so the buffer is dropped.
                int sourceRow = i + this.grdFilterSetting.SelectedTopRow;
                //貼付け先がコピー元の行と重なる場合はコピーデータを破棄
                if(copyDataInfo.RowList.Contains(sourceRow))
                {
                    copyDataInfo.CopyData = null; 
                }
            }

            // 再描画
            RedrawGrid();
            // isChanged is set and the buttons refreshed even when every entry fell outside the
            // usable range.
            isChanged = true;
            RedrawButtons();
        }
        #endregion
    }
}
