/*
 * Shows every slot of the event setting array held by the DataManager singleton in a list-style
 * grid, one slot per row below two fixed header rows, and lets the user edit, delete, reorder,
 * copy, paste, duplicate and compact those slots. Each editing path changes
 * DataManager.GetInstance().SettingData.EventSettingDataArray directly, sets the change flag and
 * calls RedrawGrid, which rewrites the rows and then RedrawButtons; the tree panel and status bar
 * are redrawn through AppManager afterwards. EnterForm starts a DataManager change and LeaveForm
 * commits it, cancelling navigation when the commit throws AppException. Copy and paste share
 * AppManager's CopyDataInfo buffer, which editing, deleting, moving and compacting clear. Paste
 * and duplicate run the count checks after writing and restore a snapshot of the array when a
 * check fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl
{
    /// <summary>
    /// イベント設定一覧
    /// </summary>
    public class EventSummaryControl : FormControl
    {
        /// <summary>
        /// Class code passed, together with 0, to every message box this control shows, whether it
        /// comes from an AppCheckResult, an AppException or a CtrlError.
        /// </summary>
        private const ushort CLASS_CODE = 1034;

        /// <summary>
        /// Container that owns the grid and context menu created in InitializeComponent; Dispose
        /// releases it.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// 「表示されているデータセット一覧」
        /// </summary>
        private CustomFlexGrid grdEventSummary;

        /// <summary>
        /// 「上へ」押下
        /// </summary>
        private Button btnDown;

        /// <summary>
        /// 「下へ」押下
        /// </summary>
        private Button btnUp;

        /// <summary>
        /// 「削除」押下
        /// </summary>
        private Button btnDelete;

        /// <summary>
        /// 「編集」押下
        /// </summary>
        private Button btnEdit;

        /// <summary>
        /// イベント設定
        /// </summary>
        private Label lblEventSetting;

        /// <summary>
        /// コンテキストメニュー
        /// </summary>
        private ContextMenuStrip contextMenuStrip;

        /// <summary>
        /// 設定コピーコンテキストメニュー
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem contextMenuCopySetting;

        /// <summary>
        /// 設定貼り付けコンテキストメニュー
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem contextMenuPasteSetting;

        /// <summary>
        /// セパレータ
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;

        /// <summary>
        /// 削除コンテキストメニュー
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem contextMenuDelete;

        /// <summary>
        /// 選択中の項目インデックス
        /// </summary>
        private int _initSettingIndex = -1;

        /// <summary>
        /// イベント設定一覧
        /// </summary>
        public EventSummaryControl()
        {
            // Must run first, because the block below works on the grid it creates and on the two
            // fixed header rows set there.
            this.InitializeComponent();

            #region 初期化
            // Replaces the item name that InitializeComponent assigns to the grid.
            this.grdEventSummary.ItemName = Properties.Resources.EventSummaryControlGrdEventSummaryItemName;
            // Header layout over fixed rows 0 and 1. Columns 0, 1 and 3, and later 22, span both
            // rows. Groups 4–5, 16–19 and 20–21 share one caption in row 0 and get one sub-caption
            // per column in row 1. These column numbers must match the ones RedrawGrid writes.
            this.grdEventSummary.MergedRanges.Add(this.grdEventSummary.GetCellRange(0, 0, 1, 0));
            this.grdEventSummary.MergedRanges.Add(this.grdEventSummary.GetCellRange(0, 1, 1, 1));
            this.grdEventSummary.MergedRanges.Add(this.grdEventSummary.GetCellRange(0, 3, 1, 3));
            // Row 0 of columns 4 and 5 becomes one group header; row 1 below it gets the interval
            // type and unit captions.
            this.grdEventSummary.MergedRanges.Add(this.grdEventSummary.GetCellRange(0, 4, 0, 5));
            this.grdEventSummary[1, 4] = Properties.Resources.EventSummaryGridEventIntervalTypeText;
            this.grdEventSummary[1, 5] = Properties.Resources.EventSummaryGridEventUnitTypeText;
            // Columns 16 to 19 share one group header over the file name, size, add and count
            // sub-headers.
            this.grdEventSummary.MergedRanges.Add(this.grdEventSummary.GetCellRange(0, 16, 0, 19));
            this.grdEventSummary[1, 16] = Properties.Resources.EventSummaryGridFileNameText;
            this.grdEventSummary[1, 17] = Properties.Resources.EventSummaryGridFileSizeText;
            this.grdEventSummary[1, 18] = Properties.Resources.EventSummaryGridFileAddText;
            this.grdEventSummary[1, 19] = Properties.Resources.EventSummaryGridFileCountText;
            // Columns 20 and 21 share one group header over the FTP transfer and mail send
            // sub-headers.
            this.grdEventSummary.MergedRanges.Add(this.grdEventSummary.GetCellRange(0, 20, 0, 21));
            this.grdEventSummary[1, 20] = Properties.Resources.EventSummaryGridFtpTransferText;
            this.grdEventSummary[1, 21] = Properties.Resources.EventSummaryGridMailSendText;
            this.grdEventSummary.MergedRanges.Add(this.grdEventSummary.GetCellRange(0, 22, 1, 22));
            // Starts scrolled to the top-left cell.
            this.grdEventSummary.ScrollPosition = new Point(0, 0);
            #endregion
        }

        /// <summary>
        /// 表示前
        /// </summary>
        public override void EnterForm()
        {
            base.EnterForm();

            // DataManagerの開始
            DataManager dataMgr = DataManager.GetInstance();
            // Paired with the Commit in LeaveForm, so the edits made while this form is shown fall
            // between StartChange and Commit.
            dataMgr.StartChange();

            // Fills the rows from the current array before a row is selected, so the selection
            // below lands on up-to-date data.
            this.RedrawGrid();

            // 選択中の項目を選択状態にする
            if (this._initSettingIndex == -1)
            {
                // -1, the default and the value until InitSettingIndex is set, selects the first
                // data row, which is grid row 2 because two header rows are fixed.
                this.grdEventSummary.Row = this.grdEventSummary.Rows.Fixed;
            }
            else
            {
                // Converts the zero-based slot index to a grid row by adding the fixed-row count;
                // index 5 selects grid row 7. The field is never reset, so the same row is chosen
                // on later entries until the setter is called again.
                this.grdEventSummary.Row = this._initSettingIndex + this.grdEventSummary.Rows.Fixed;
            }

            // Entering the form starts with no unsaved change, even though RedrawGrid ran above.
            this._isChanged = false;
        }

        /// <summary>
        /// 表示後
        /// </summary>
        /// <param name="isCanceled">未保存のデータがあるのに、保存せずに移動の場合。移動をキャンセルする時はtrue。</param>
        public override void LeaveForm(ref bool isCanceled)
        {
            base.LeaveForm(ref isCanceled);

            // DataManagerのコミット
            try
            {
                DataManager dataMgr = DataManager.GetInstance();
                // A commit failure arrives as AppException. Its message is shown and isCanceled is
                // set, so the switch away from this form does not happen.
                dataMgr.Commit();
            }
            catch (AppException ex)
            {
                // The exception's own message box is shown with this control's class code.
                ex.ShowMessageBox(CLASS_CODE, 0);
                isCanceled = true;
            }
        }

        /// <summary>
        /// 設定件数チェック
        /// </summary>
        /// <returns>エラーの場合は、false。</returns>
        private bool CheckConsistency()
        {
            // Three count checks run in order, and the first failure stops the rest, so at most
            // one message appears: total settings first, then high-speed settings, then continuous
            // settings.
            AppCheckResult result = DataManager.CheckSettingCount();
            if (result.IsError == true)
            {
                result.ShowMessageBox(CLASS_CODE, 0);
                return false;
            }
            result = DataManager.CheckHighSpeedSettingCount();
            if (result.IsError == true)
            {
                result.ShowMessageBox(CLASS_CODE, 0);
                return false;
            }
            result = DataManager.CheckContinuousSettingCount();
            if (result.IsError == true)
            {
                // When the first continuous-count error is a DeviceContinuousSettingCountError, a
                // warning with a paste-specific resource message replaces the result's own
                // message. Any other error uses the result's message box.
                if (result.ErrorList[0] as DeviceContinuousSettingCountError != null)
                {
                    string message = Properties.Resources.DeviceContinuousSettingCountErrorPasteSettingMessage;
                    CtrlError error = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, message);
                    error.ShowMessageBox();
                }
                else
                {
                    result.ShowMessageBox(CLASS_CODE, 0);
                }
                return false;
            }
            // All three counts pass. Callers treat false as the signal to restore their snapshot
            // of the array.
            return true;
        }

        /// <summary>
        /// 編集押下
        /// </summary>
        /// <param name="sender">イベント センダ。</param>
        /// <param name="e">イベント 引数。</param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Opening the editor clears the copy buffer, and the toolbar is redrawn so its paste
            // state follows.
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            // Edit is enabled, for both the button and double-click, only with exactly one
            // selected row inside the array, so the top selected row is that row.
            int selectedIndex = this.grdEventSummary.SelectedTopRow - this.grdEventSummary.Rows.Fixed;

            DataManager dataMgr = DataManager.GetInstance();
            EventSettingData[] settingDataArray = dataMgr.SettingData.EventSettingDataArray;
            // An empty slot means the editor creates a new setting, so the add-count limit is
            // checked first. The slot index the check reports is not used here; the editor opens
            // on the selected slot.
            if (settingDataArray[selectedIndex] == null)
            {
                int newSettingIndex = 0;
                AppCheckResult result = DataManager.CheckAddSettingCount(SettingType.Event, out newSettingIndex);
                if (result.IsError == true)
                {
                    result.ShowMessageBox(CLASS_CODE, 0);
                    return;
                }
            }

            bool isCanceled = false;
            FormTypeData formTypeData = new FormTypeData(FormType.EventSetting, selectedIndex);
            // Switches the main form to the event setting editor for the selected slot index.
            AppManager.GetInstance().ChangeForm(formTypeData, ref isCanceled);
        }

        /// <summary>
        /// 削除押下
        /// </summary>
        /// <param name="sender">イベント センダ。</param>
        /// <param name="e">イベント 引数。</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DataManager dataMgr = DataManager.GetInstance();

            // Grid rows become zero-based slot indices by subtracting the fixed-row count; grid
            // rows 2 and 4 become slots 0 and 2.
            List<int> selectedRows = this.grdEventSummary.SelectedRows;
            List<int> settingIndexList = new List<int>();
            for (int i = 0; i < selectedRows.Count; ++i)
            {
                settingIndexList.Add(selectedRows[i] - this.grdEventSummary.Rows.Fixed);
            }
            // DataManager validates the whole index list before anything changes, and an error
            // aborts with its message.
            AppCheckResult result = DataManager.CheckDeleteEventSettingDataIndex(settingIndexList);
            if (result.IsError == true)
            {
                result.ShowMessageBox(CLASS_CODE, 0);
                return;
            }

            // 未設定が含まれていないかチェック
            int deleteItemCount = 0;
            // Counts how many selected slots hold a setting. A selection made only of empty slots
            // reports an error instead of asking for confirmation.
            for (int i = 0; i < selectedRows.Count; ++i)
            {
                int index = selectedRows[i] - this.grdEventSummary.Rows.Fixed;
                EventSettingData setting = dataMgr.SettingData.EventSettingDataArray[index];
                if (setting != null)
                {
                    ++deleteItemCount;
                }
            }
            if (deleteItemCount == 0)
            {
                // 「指定の設定は存在しません。」
                CtrlError error = new DeleteDataNoneError(CLASS_CODE, 0);
                error.ShowMessageBox();
                return;
            }

            // 「削除してもよろしいですか？」
            string message = Resources.DeleteConfirmMessage;
            CtrlError confirm = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, message);
            DialogResult confirmResult = confirm.ShowMessageBox();
            // Any answer other than OK leaves the array untouched.
            if (confirmResult != DialogResult.OK)
            {
                return;
            }

            // Each selected slot is emptied in place rather than removed, so later slots keep
            // their indices. Empty slots in the selection are set to null again.
            for (int i = 0; i < selectedRows.Count; ++i)
            {
                int index = selectedRows[i] - this.grdEventSummary.Rows.Fixed;
                dataMgr.SettingData.EventSettingDataArray[index] = null;
            }
            // Clearing the buffer after a delete disables paste until the next copy.
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();
            this._isChanged = true;

            this.RedrawGrid();
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
        }

        /// <summary>
        /// 上へ押下
        /// </summary>
        /// <param name="sender">イベント センダ。</param>
        /// <param name="e">イベント 引数。</param>
        private void btnUp_Click(object sender, EventArgs e)
        {
            // Ascending order moves a selected block up as a unit. With slots [A,B,C] and B, C
            // selected, swapping 1 with 0 gives [B,A,C], then swapping 2 with 1 gives [B,C,A];
            // descending order would give [C,A,B]. RedrawButtons disables Up when any selected
            // slot is 0, so index - 1 is never negative.
            List<int> selectedRows = this.grdEventSummary.SelectedRows;
            for (int i = 0; i < selectedRows.Count; ++i)
            {
                int index = selectedRows[i] - this.grdEventSummary.Rows.Fixed;

                DataManager dataMgr = DataManager.GetInstance();
                EventSettingData[] nowEventSettingArray = dataMgr.SettingData.EventSettingDataArray;
                // The two slots are swapped in the live array, and DataManager then receives the
                // old-to-new index mapping for both of them.
                AppUtil.Swap(ref nowEventSettingArray[index], ref nowEventSettingArray[index - 1]);
                DataManager.ReplaceEventSettingDataIndex(new Dictionary<int, int>
                                                         { { index, index - 1 }, { index - 1, index } });
                // Each selection entry follows its setting up one row. The list is handed back to
                // the grid after the redraw.
                selectedRows[i] = selectedRows[i] - 1;
            }
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();
            this.RedrawGrid();
            this._isChanged = true;
            // Restores the moved selection after RedrawGrid. RedrawButtons runs again because the
            // selection changed; for example, Up turns off once the block reaches slot 0.
            this.grdEventSummary.SelectedRows = selectedRows;
            this.RedrawButtons();
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
        }

        /// <summary>
        /// 下へ押下
        /// </summary>
        /// <param name="sender">イベント センダ。</param>
        /// <param name="e">イベント 引数。</param>
        private void btnDown_Click(object sender, EventArgs e)
        {
            List<int> selectedRows = this.grdEventSummary.SelectedRows;
            // Mirror of the Up handler. Descending order keeps a selected block together while
            // moving down, and Down is enabled only when every selected slot is below the last
            // one, so index + 1 stays inside the array.
            for (int i = selectedRows.Count - 1; i >= 0; --i)
            {
                int index = selectedRows[i] - this.grdEventSummary.Rows.Fixed;

                DataManager dataMgr = DataManager.GetInstance();
                EventSettingData[] nowEventSettingArray = dataMgr.SettingData.EventSettingDataArray;
                AppUtil.Swap(ref nowEventSettingArray[index], ref nowEventSettingArray[index + 1]);
                DataManager.ReplaceEventSettingDataIndex(new Dictionary<int, int>
                                                         { { index, index + 1 }, { index + 1, index } });
                selectedRows[i] = selectedRows[i] + 1;
            }
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();
            this.RedrawGrid();
            this._isChanged = true;
            this.grdEventSummary.SelectedRows = selectedRows;
            this.RedrawButtons();
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
        }

        /// <summary>
        /// グリッドの再描画
        /// </summary>
        private void RedrawGrid()
        {
            DataManager dataMgr = DataManager.GetInstance();
            EventSettingData[] nowEventSettingDataArray = dataMgr.SettingData.EventSettingDataArray;

            // Walks the whole array, so the number of rows written equals its length; grid rows
            // past its end are not written.
            for (int i = 0; i < nowEventSettingDataArray.Length; ++i)
            {
                int row = i + this.grdEventSummary.Rows.Fixed;
                if (nowEventSettingDataArray[i] == null)
                {
                    // Column 0 always shows the one-based slot number through the format resource,
                    // so slot index 0 is formatted with 1. An empty slot has every other written
                    // column cleared.
                    string setting = string.Format(Properties.Resources.SettingDataNoFormat, i + 1);
                    this.grdEventSummary.SetValue(row, 0, setting);
                    this.grdEventSummary.SetValue(row, 1, "");
                    this.grdEventSummary.SetValue(row, 2, "");
                    this.grdEventSummary.SetValue(row, 3, "");
                    this.grdEventSummary.SetValue(row, 4, "");
                    this.grdEventSummary.SetValue(row, 5, "");
                    this.grdEventSummary.SetValue(row, 16, "");
                    this.grdEventSummary.SetValue(row, 17, "");
                    this.grdEventSummary.SetValue(row, 18, "");
                    this.grdEventSummary.SetValue(row, 19, "");
                    this.grdEventSummary.SetValue(row, 20, "");
                    this.grdEventSummary.SetValue(row, 21, "");
                    this.grdEventSummary.SetValue(row, 22, "");
                }
                else
                {
                    // A filled slot shows the setting's ready-made display strings. Column 2 is
                    // not written in this branch, and neither branch writes columns 6 to 15.
                    string setting = string.Format(Properties.Resources.SettingDataNoFormat, i + 1); ;
                    this.grdEventSummary.SetValue(row, 0, setting);
                    this.grdEventSummary.SetValue(row, 1, nowEventSettingDataArray[i].StrEventName);
                    this.grdEventSummary.SetValue(row, 3, nowEventSettingDataArray[i].StrEventFileType);
                    this.grdEventSummary.SetValue(row, 4, nowEventSettingDataArray[i].StrEventIntervalType);
                    this.grdEventSummary.SetValue(row, 5, nowEventSettingDataArray[i].StrEventInterval);
                    this.grdEventSummary.SetValue(row, 16, nowEventSettingDataArray[i].StrFileName);
                    this.grdEventSummary.SetValue(row, 17, nowEventSettingDataArray[i].StrFileSize);
                    this.grdEventSummary.SetValue(row, 18, nowEventSettingDataArray[i].StrFileAdd);
                    this.grdEventSummary.SetValue(row, 19, nowEventSettingDataArray[i].StrFileCount);
                    this.grdEventSummary.SetValue(row, 20, nowEventSettingDataArray[i].StrTransferFtp);
                    this.grdEventSummary.SetValue(row, 21, nowEventSettingDataArray[i].StrTransferMail);
                    this.grdEventSummary.SetValue(row, 22, nowEventSettingDataArray[i].StrMail);
                }
            }

            // Button states depend on the array contents, so they are recomputed after every
            // redraw.
            this.RedrawButtons();
        }

        /// <summary>
        /// ボタン状態の再描画
        /// </summary>
        private void RedrawButtons()
        {
            DataManager dataMgr = DataManager.GetInstance();
            EventSettingData[] nowEventSettingDataArray = dataMgr.SettingData.EventSettingDataArray;

            // Edit needs exactly one selected row whose slot index lies inside the array. Header
            // rows give negative indices and fail the check.
            int selectedIndex = this.grdEventSummary.SelectedTopRow - this.grdEventSummary.Rows.Fixed;
            List<int> selectedRows = this.grdEventSummary.SelectedRows;

            this.btnEdit.Enabled = (selectedRows.Count == 1)
                                    && (selectedIndex >= 0)
                                    && (selectedIndex < nowEventSettingDataArray.Length);

            // Delete, Up and Down start enabled for any non-empty selection. The loop below
            // switches each one off when any selected row breaks its range.
            this.btnDelete.Enabled = (selectedRows.Count > 0);

            this.btnUp.Enabled = (selectedRows.Count > 0);

            this.btnDown.Enabled = (selectedRows.Count > 0);

            // Ranges for slot index k in an array of length n: Delete needs 0 ≤ k < n, Up needs 1
            // ≤ k < n and Down needs 0 ≤ k < n - 1. With n = 4 and slots 0 and 3 selected, Delete
            // stays on, Up goes off because of slot 0 and Down goes off because of slot 3.
            for (int i = 0; i < selectedRows.Count; ++i)
            {
                if (((selectedRows[i] - this.grdEventSummary.Rows.Fixed) < 0)
                    || ((selectedRows[i] - this.grdEventSummary.Rows.Fixed) >= nowEventSettingDataArray.Length))
                {
                    this.btnDelete.Enabled = false;
                }

                if (((selectedRows[i] - this.grdEventSummary.Rows.Fixed) < 1)
                    || ((selectedRows[i] - this.grdEventSummary.Rows.Fixed) >= nowEventSettingDataArray.Length))
                {
                    this.btnUp.Enabled = false;
                }

                if (((selectedRows[i] - this.grdEventSummary.Rows.Fixed) < 0)
                    || ((selectedRows[i] - this.grdEventSummary.Rows.Fixed) >= (nowEventSettingDataArray.Length - 1)))
                {
                    this.btnDown.Enabled = false;
                }
            }
        }

        /// <summary>
        /// グリッド選択変更
        /// </summary>
        /// <param name="sender">イベント センダ。</param>
        /// <param name="e">イベント 引数。</param>
        private void grdEventSummary_SelChange(object sender, EventArgs e)
        {
            // Keeps the buttons in step with every selection change.
            this.RedrawButtons();
        }

        #region 設定コピー／貼り付け・上詰め可能か判定
        /// <summary>
        /// メニュー設定コピー可能か判定
        /// </summary>
        /// <returns>可能な場合は、true。</returns>
        public override bool IsMenuCopySettingEnabled()
        {
            // Copy is always offered. With nothing selected, MenuCopySetting stores an empty,
            // non-null list, which enables paste but pastes nothing.
            return true;
        }

        /// <summary>
        /// メニュー設定貼り付け可能か判定
        /// </summary>
        /// <returns>可能な場合は、true。</returns>
        public override bool IsMenuPasteSettingEnabled()
        {
            // Paste is offered only when the buffer was filled by a control and grid with exactly
            // these names, so data copied from a differently named grid is refused. The buffered
            // data must also still be present; an overlapping paste sets it to null.
            CopyDataInfo dataInfo = AppManager.GetInstance().CopyDataInfo;
            if (dataInfo == null)
            {
                return false;
            }
            if (dataInfo.ClassName != this.Name)
            {
                return false;
            }
            if (dataInfo.GridName != this.grdEventSummary.Name)
            {
                return false;
            }
            if (dataInfo.CopyData == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// メニュー上詰め可能か判定
        /// </summary>
        /// <returns>可能な場合は、true。</returns>
        public override bool IsMenuUpperSettingEnabled()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// メニュー設定コピー処理
        /// </summary>
        public override void MenuCopySetting()
        {
            if (!this.IsMenuCopySettingEnabled())
            {
                return;
            }

            // The buffer stores references to the selected slots, including null for empty ones,
            // and the grid rows they came from. Cloning happens only at paste time.
            CopyDataInfo copyDataInfo = new CopyDataInfo();
            copyDataInfo.ClassName = this.Name;
            copyDataInfo.GridName = this.grdEventSummary.Name;
            List<EventSettingData> copyData = new List<EventSettingData>();

            DataManager dataMgr = DataManager.GetInstance();
            EventSettingData[] nowEventSettingDataArray = dataMgr.SettingData.EventSettingDataArray;
            List<int> selectedRows = this.grdEventSummary.SelectedRows;
            for (int i = 0; i < selectedRows.Count; ++i)
            {
                int selectedIndex = selectedRows[i] - this.grdEventSummary.Rows.Fixed;
                copyData.Add(nowEventSettingDataArray[selectedIndex]);
            }

            copyDataInfo.CopyData = copyData;
            // RowList holds grid row numbers, not slot indices; MenuPasteSetting compares it with
            // grid rows as well.
            copyDataInfo.RowList = selectedRows;
            AppManager.GetInstance().CopyDataInfo = copyDataInfo;
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// メニュー設定貼り付け処理
        /// </summary>
        public override void MenuPasteSetting()
        {
            if (!this.IsMenuPasteSettingEnabled())
            {
                return;
            }

            DataManager dataMgr = DataManager.GetInstance();
            EventSettingData[] nowEventSettingDataArray = dataMgr.SettingData.EventSettingDataArray;

            // 編集元配列をコピー。エラー発生時の復帰のために取っておく
            EventSettingData[] prevEventSettingDataArray = new EventSettingData[nowEventSettingDataArray.Length];
            // Shallow snapshot of the slot references, taken before any write. On failure it
            // replaces the live array and undoes every slot written so far in this paste.
            Array.Copy(nowEventSettingDataArray, prevEventSettingDataArray, nowEventSettingDataArray.Length);

            CopyDataInfo dataInfo = AppManager.GetInstance().CopyDataInfo;
            // Item i lands in slot (top selected slot + i), and items that would fall past the
            // array end are dropped. With an array of length 10 and top slot 8, three items fill
            // slots 8 and 9, and the third is skipped.
            List<EventSettingData> pasteData = dataInfo.CopyData as List<EventSettingData>;
            for (int i = 0; i < pasteData.Count; ++i)
            {
                int newRow = i + (this.grdEventSummary.SelectedTopRow - this.grdEventSummary.Rows.Fixed);
                if (newRow < nowEventSettingDataArray.Length)
                {
                    // An empty buffered item deletes the target slot, subject to the same delete
                    // check the delete button uses. A failing check rolls back the whole paste.
                    if (pasteData[i] == null)
                    {
                        // 貼り付け予定の設定が未設定の場合は、上書き対象の設定を削除
                        AppCheckResult result = DataManager.CheckDeleteEventSettingDataIndex(new List<int> { newRow });
                        if (result.IsError == true)
                        {
                            result.ShowMessageBox(CLASS_CODE, 0);
                            dataMgr.SettingData.EventSettingDataArray = prevEventSettingDataArray;
                            return;
                        }
                        nowEventSettingDataArray[newRow] = null;
                    }
                    else
                    {
                        // 同じファイル名、または同じ設定名があった場合は、重複しない名前を自動命名。
                        nowEventSettingDataArray[newRow] = null;
                        // The target slot is emptied above before the not-duplicate helpers pick
                        // the save file name and setting name. A Clone() of the buffered item, not
                        // the item itself, is renamed and stored.
                        EventSettingData tmpData = (EventSettingData)pasteData[i].Clone();
                        string settingFilename = tmpData.EventSaveData.StrFileName;
                        tmpData.EventSaveData.StrFileName = DataManager.GetSaveDataFileNameNotDuplicate(SettingType.Event, settingFilename);
                        string settingName = tmpData.StrEventName;
                        tmpData.StrEventName = DataManager.GetSettingNameNotDuplicate(SettingType.Event, settingName);
                        nowEventSettingDataArray[newRow] = tmpData;
                    }

                    // Writes the array back through the SettingData property after every pasted
                    // slot.
                    dataMgr.SettingData.EventSettingDataArray = nowEventSettingDataArray;
                }
            }

            // The count checks run once on the final result. Failing any limit restores the
            // snapshot and leaves the buffer as it was.
            if (!this.CheckConsistency())
            {
                dataMgr.SettingData.EventSettingDataArray = prevEventSettingDataArray;
                return;
            }

            for (int i = 0; i < pasteData.Count; ++i)
            {
                // Compares target grid rows with the copied source rows, and any overlap drops the
                // buffered data, which disables paste. If rows 3 and 4 were copied and the paste
                // starts at top row 4, the targets are rows 4 and 5, and row 4 is in RowList.
                int copyRow = i + this.grdEventSummary.SelectedTopRow;
                if (dataInfo.RowList.Contains(copyRow))
                {
                    dataInfo.CopyData = null;
                    break;
                }
            }

            this.RedrawGrid();
            this._isChanged = true;
            this.RedrawButtons();
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// メニュー上詰め処理
        /// </summary>
        public override void MenuUpperSetting()
        {
            if (!this.IsMenuUpperSettingEnabled())
            {
                return;
            }

            DataManager dataMgr = DataManager.GetInstance();
            EventSettingData[] nowEventSettingDataArray = dataMgr.SettingData.EventSettingDataArray;

            // Compacts filled slots to the top, keeping their order, and records an old-to-new
            // index entry for each. [A, null, B, null, C] becomes [A, B, C, null, null] with
            // mapping {0→0, 2→1, 4→2}; empty slots get no entry.
            Dictionary<int, int> dic = new Dictionary<int, int>();
            EventSettingData[] newEventSettingDataArray = new EventSettingData[nowEventSettingDataArray.Length];
            int newRow = 0;
            for (int i = 0; i < nowEventSettingDataArray.Length; ++i)
            {
                if (nowEventSettingDataArray[i] != null)
                {
                    dic.Add(i, newRow);
                    newEventSettingDataArray[newRow] = nowEventSettingDataArray[i];

                    ++newRow;
                }
            }

            // The mapping is handed to DataManager before the compacted array replaces the old
            // one.
            DataManager.ReplaceEventSettingDataIndex(dic);
            dataMgr.SettingData.EventSettingDataArray = newEventSettingDataArray;
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();
            this.RedrawGrid();
            this._isChanged = true;
            // Selection goes back to the first data row because slot positions have changed.
            this.grdEventSummary.Row = this.grdEventSummary.Rows.Fixed;
            this.RedrawButtons();
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// メニュー設定削除処理(選択項目)
        /// </summary>
        /// <param name="settingIndex">設定インデックス</param>
        public void MenuDeleteItem(int settingIndex)
        {
            // Deletes one slot by slot index, not grid row, after the same delete check the button
            // uses. No confirmation dialog is shown on this path.
            AppCheckResult result = DataManager.CheckDeleteEventSettingDataIndex(new List<int> { settingIndex });
            if (result.IsError == true)
            {
                result.ShowMessageBox(CLASS_CODE, 0);
                return;
            }

            DataManager dataMgr = DataManager.GetInstance();
            dataMgr.SettingData.EventSettingDataArray[settingIndex] = null;
            this._isChanged = true;
            this.RedrawGrid();
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// メニュー設定コピー処理(選択項目)
        /// </summary>
        /// <param name="settingIndex">設定インデックス</param>
        public void MenuCopyItem(int settingIndex)
        {
            // The add-count check enforces the limit and also reports, through newSettingIndex,
            // which slot receives the duplicate.
            int newSettingIndex = 0;
            AppCheckResult result = DataManager.CheckAddSettingCount(SettingType.Event, out newSettingIndex);
            if (result.IsError == true)
            {
                result.ShowMessageBox(CLASS_CODE, 0);
                return;
            }

            DataManager dataMgr = DataManager.GetInstance();

            // settingIndex must refer to a filled slot, because Clone is called on it directly.
            EventSettingData copyData = (EventSettingData)dataMgr.SettingData.EventSettingDataArray[settingIndex].Clone();

            EventSettingData[] nowEventSettingDataArray = dataMgr.SettingData.EventSettingDataArray;

            // 編集元配列をコピー。エラー発生時の復帰のために取っておく
            EventSettingData[] prevEventSettingDataArray = new EventSettingData[nowEventSettingDataArray.Length];
            // Snapshot for rollback, as in MenuPasteSetting.
            Array.Copy(nowEventSettingDataArray, prevEventSettingDataArray, nowEventSettingDataArray.Length);

            // 同じファイル名、または同じ設定名があった場合は、重複しない名前を自動命名。
            string settingFilename = copyData.EventSaveData.StrFileName;
            copyData.EventSaveData.StrFileName = DataManager.GetSaveDataFileNameNotDuplicate(SettingType.Event, settingFilename);
            string settingName = copyData.StrEventName;
            copyData.StrEventName = DataManager.GetSettingNameNotDuplicate(SettingType.Event, settingName);

            // The renamed clone goes into the slot chosen by the add check, and the count checks
            // below then validate the result.
            dataMgr.SettingData.EventSettingDataArray[newSettingIndex] = copyData;

            if (!this.CheckConsistency())
            {
                dataMgr.SettingData.EventSettingDataArray = prevEventSettingDataArray;
                return;
            }

            this.RedrawGrid();
            this._isChanged = true;
            // Selects the new copy's grid row; slot 5 becomes row 7.
            this.grdEventSummary.Row = newSettingIndex + this.grdEventSummary.Rows.Fixed;
            this.RedrawButtons();
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// 初期選択の設定情報インデックス設定
        /// </summary>
        public int InitSettingIndex
        {
            set
            {
                // Takes effect only on the next EnterForm, where -1 selects the first data row.
                this._initSettingIndex = value;
            }
        }

        /// <summary>
        /// グリッドのダブルクリック
        /// </summary>
        /// <param name="sender">イベント センダ。</param>
        /// <param name="e">イベント 引数。</param>
        private void grdEventSummary_DoubleClick(object sender, EventArgs e)
        {
            // 設定一覧の編集
            if ((e as MouseEventArgs != null)
                && (this.grdEventSummary.IsRowHeader(((MouseEventArgs)e).Y)))
            {
                // A double-click in the header area does nothing. Other double-clicks edit only
                // when the Edit button would allow it.
                return;
            }
            if (this.btnEdit.Visible
                && this.btnEdit.Enabled)
            {
                this.btnEdit_Click(sender, e);
            }
        }

        /// <summary>
        /// キー押下
        /// </summary>
        /// <param name="sender">イベント センダ。</param>
        /// <param name="e">イベント 引数。</param>
        private void grdEventSummary_KeyDown(object sender, KeyEventArgs e)
        {
            // Keyboard shortcuts reuse the button and menu paths with the same enabling checks.
            // Modifiers must equal Control exactly, so Ctrl+Shift+C and Ctrl+Shift+V do nothing.
            if (e.KeyCode == Keys.Delete)
            {
                // DELキー
                if (this.btnDelete.Visible
                    && this.btnDelete.Enabled)
                {
                    this.btnDelete_Click(sender, e);
                }
            }
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.C)
            {
                // CTRL + C
                if (this.IsMenuCopySettingEnabled())
                {
                    this.MenuCopySetting();
                }
            }
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V)
            {
                // CTRL + V
                if (this.IsMenuPasteSettingEnabled())
                {
                    this.MenuPasteSetting();
                }
            }
        }

        /// <summary>
        /// コンテキストメニュー開始
        /// </summary>
        /// <param name="sender">イベント センダ。</param>
        /// <param name="e">イベント 引数。</param>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Items are re-evaluated each time the menu opens, so they reflect the current
            // selection and copy buffer.
            this.contextMenuCopySetting.Enabled = this.IsMenuCopySettingEnabled();
            this.contextMenuPasteSetting.Enabled = this.IsMenuPasteSettingEnabled();
            this.contextMenuDelete.Enabled = this.btnDelete.Visible
                                             && this.btnDelete.Enabled;
        }

        /// <summary>
        /// コンテキストメニュー設定コピー実行
        /// </summary>
        /// <param name="sender">イベント センダ。</param>
        /// <param name="e">イベント 引数。</param>
        private void contextMenuCopySetting_Click(object sender, EventArgs e)
        {
            if (this.IsMenuCopySettingEnabled())
            {
                this.MenuCopySetting();
                AppManager.GetInstance().RedrawToolBar();
            }
        }

        /// <summary>
        /// コンテキストメニュー設定貼り付け実行
        /// </summary>
        /// <param name="sender">イベント センダ。</param>
        /// <param name="e">イベント 引数。</param>
        private void contextMenuPasteSetting_Click(object sender, EventArgs e)
        {
            if (this.IsMenuPasteSettingEnabled())
            {
                this.MenuPasteSetting();
            }
        }

        /// <summary>
        /// コンテキストメニュー削除実行
        /// </summary>
        /// <param name="sender">イベント センダ。</param>
        /// <param name="e">イベント 引数。</param>
        private void contextMenuDelete_Click(object sender, EventArgs e)
        {
            if (this.btnDelete.Visible
                && this.btnDelete.Enabled)
            {
                // Runs the full delete path, including its existence check and confirmation.
                this.btnDelete_Click(sender, e);
            }
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container only when disposing, then lets the base control
            // finish.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。 
        /// </summary> 
        private void InitializeComponent()
        {
        	this.components = new System.ComponentModel.Container();
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventSummaryControl));
        	this.grdEventSummary = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
        	this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
        	this.contextMenuCopySetting = new System.Windows.Forms.ToolStripMenuItem();
        	this.contextMenuPasteSetting = new System.Windows.Forms.ToolStripMenuItem();
        	this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
        	this.contextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
        	this.btnDown = new System.Windows.Forms.Button();
        	this.btnUp = new System.Windows.Forms.Button();
        	this.btnDelete = new System.Windows.Forms.Button();
        	this.btnEdit = new System.Windows.Forms.Button();
        	this.lblEventSetting = new System.Windows.Forms.Label();
        	((System.ComponentModel.ISupportInitialize)(this.grdEventSummary)).BeginInit();
        	this.contextMenuStrip.SuspendLayout();
        	this.SuspendLayout();
        	// 
        	// grdEventSummary
        	// 
        	this.grdEventSummary.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
        	this.grdEventSummary.AllowEditing = false;
        	this.grdEventSummary.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
        	this.grdEventSummary.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
        	resources.ApplyResources(this.grdEventSummary, "grdEventSummary");
        	this.grdEventSummary.BackColor = System.Drawing.Color.AliceBlue;
        	this.grdEventSummary.ContextMenuStrip = this.contextMenuStrip;
        	this.grdEventSummary.ExtendLastCol = true;
        	this.grdEventSummary.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
        	this.grdEventSummary.ItemName = Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
        	this.grdEventSummary.Name = "grdEventSummary";
        	this.grdEventSummary.Rows.Count = 66;
        	this.grdEventSummary.Rows.DefaultSize = 16;
        	this.grdEventSummary.Rows.Fixed = 2;
        	this.grdEventSummary.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdEventSummary.SelectedCols")));
        	this.grdEventSummary.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdEventSummary.SelectedRows")));
        	this.grdEventSummary.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
        	this.grdEventSummary.StyleInfo = resources.GetString("grdEventSummary.StyleInfo");
        	this.grdEventSummary.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdEventSummary_KeyDown);
        	this.grdEventSummary.SelChange += new System.EventHandler(this.grdEventSummary_SelChange);
        	this.grdEventSummary.DoubleClick += new System.EventHandler(this.grdEventSummary_DoubleClick);
        	// 
        	// contextMenuStrip
        	// 
        	this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.contextMenuCopySetting,
			this.contextMenuPasteSetting,
			this.toolStripSeparator,
			this.contextMenuDelete});
        	this.contextMenuStrip.Name = "contextMenuStrip";
        	resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
        	this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
        	// 
        	// contextMenuCopySetting
        	// 
        	resources.ApplyResources(this.contextMenuCopySetting, "contextMenuCopySetting");
        	this.contextMenuCopySetting.Name = "contextMenuCopySetting";
        	this.contextMenuCopySetting.Click += new System.EventHandler(this.contextMenuCopySetting_Click);
        	// 
        	// contextMenuPasteSetting
        	// 
        	resources.ApplyResources(this.contextMenuPasteSetting, "contextMenuPasteSetting");
        	this.contextMenuPasteSetting.Name = "contextMenuPasteSetting";
        	this.contextMenuPasteSetting.Click += new System.EventHandler(this.contextMenuPasteSetting_Click);
        	// 
        	// toolStripSeparator
        	// 
        	this.toolStripSeparator.Name = "toolStripSeparator";
        	resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
        	// 
        	// contextMenuDelete
        	// 
        	this.contextMenuDelete.Name = "contextMenuDelete";
        	resources.ApplyResources(this.contextMenuDelete, "contextMenuDelete");
        	this.contextMenuDelete.Click += new System.EventHandler(this.contextMenuDelete_Click);
        	// 
        	// btnDown
        	// 
        	resources.ApplyResources(this.btnDown, "btnDown");
        	this.btnDown.Name = "btnDown";
        	this.btnDown.UseVisualStyleBackColor = true;
        	this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
        	// 
        	// btnUp
        	// 
        	resources.ApplyResources(this.btnUp, "btnUp");
        	this.btnUp.Cursor = System.Windows.Forms.Cursors.Default;
        	this.btnUp.Name = "btnUp";
        	this.btnUp.UseVisualStyleBackColor = true;
        	this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
        	// 
        	// btnDelete
        	// 
        	resources.ApplyResources(this.btnDelete, "btnDelete");
        	this.btnDelete.Name = "btnDelete";
        	this.btnDelete.UseVisualStyleBackColor = true;
        	this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
        	// 
        	// btnEdit
        	// 
        	resources.ApplyResources(this.btnEdit, "btnEdit");
        	this.btnEdit.Name = "btnEdit";
        	this.btnEdit.UseVisualStyleBackColor = true;
        	this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
        	// 
        	// lblEventSetting
        	// 
        	resources.ApplyResources(this.lblEventSetting, "lblEventSetting");
        	this.lblEventSetting.Name = "lblEventSetting";
        	// 
        	// EventSummaryControl
        	// 
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        	this.Controls.Add(this.lblEventSetting);
        	this.Controls.Add(this.grdEventSummary);
        	this.Controls.Add(this.btnDown);
        	this.Controls.Add(this.btnUp);
        	this.Controls.Add(this.btnDelete);
        	this.Controls.Add(this.btnEdit);
        	resources.ApplyResources(this, "$this");
        	this.Name = "EventSummaryControl";
        	((System.ComponentModel.ISupportInitialize)(this.grdEventSummary)).EndInit();
        	this.contextMenuStrip.ResumeLayout(false);
        	this.ResumeLayout(false);
        	this.PerformLayout();
        }
        #endregion
    }
}
