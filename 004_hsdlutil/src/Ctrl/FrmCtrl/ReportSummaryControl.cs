/*
 * Shows every report setting slot held by DataManager in a grid with two header rows, and lets the
 * user edit, delete, reorder, copy, paste and compact those slots. Each grid row past the fixed
 * header rows maps to one array index (row minus Rows.Fixed), and an empty slot is a null entry
 * that still gets a numbered row. Each change writes into DataManager's ReportSettingDataArray,
 * sets _isChanged, calls RedrawGrid (which also refreshes the buttons and the template size label)
 * and asks AppManager to redraw the tree panel, status bar and toolbar. EnterForm opens a change
 * session with StartChange and LeaveForm closes it with Commit. Copy and paste share state through
 * AppManager.CopyDataInfo, which the edit, delete, move and compact actions reset to null so an
 * earlier copy can no longer be pasted.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using System.ComponentModel;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl
{
    /// <summary>
    /// 帳票集計画面クラスです。
    /// </summary>
    public partial class ReportSummaryControl : FormControl
    {
        /// <summary>
        /// 帳票集計管理のクラスコードです。
        /// </summary>
        private const ushort CLASS_CODE = 1036;        

        /// <summary>
        /// 初期設定データインデックスです。
        /// <para>集計画面表示時にカーソル位置を合わせる<br/>
        /// 位置情報を保持します。
        /// </para>
        /// </summary>
        private int _initSettingIndex = -1;

        /// <summary>
        /// 帳票集計画面クラスのコンストラクタです。
        /// </summary>
        public ReportSummaryControl()
        {
            // Designer setup must run first so the grid and its merged-range list exist; the item
            // name set in the designer is then replaced by this screen's own resource text.
            InitializeComponent();
            grdReportSummary.ItemName = Resources.ReportSummaryControlGrdReportSummaryItemName;

            // The grid has two fixed header rows, 0 and 1. Columns 0, 1 and 4 span both rows
            // vertically, while the groups 2 to 3, 5 to 6, 7 to 9 and 10 to 11 share one caption
            // on row 0, with a sub-caption per column written into row 1.
            grdReportSummary.MergedRanges.Add(grdReportSummary.GetCellRange(0, 0, 1, 0));
            grdReportSummary.MergedRanges.Add(grdReportSummary.GetCellRange(0, 1, 1, 1));
            grdReportSummary.MergedRanges.Add(grdReportSummary.GetCellRange(0, 2, 0, 3));
            grdReportSummary[1,2] = Resources.ReportSummaryGridCollectionIntervalTypeText;
            grdReportSummary[1,3] = Resources.ReportSummaryGridCollectionUnitTypeText;
            grdReportSummary.MergedRanges.Add(grdReportSummary.GetCellRange(0, 4, 1, 4));
            grdReportSummary.MergedRanges.Add(grdReportSummary.GetCellRange(0, 5, 0, 6));
            grdReportSummary[1,5] = Resources.ReportSummaryGridComplexText;
            grdReportSummary[1,6] = Resources.ReportSummaryGridComplexTypeText;
            // The three file columns 7, 8 and 9 sit under one caption; RedrawGrid fills them from
            // StrFileName, StrFileAdd and StrFileCount in that order.
            grdReportSummary.MergedRanges.Add(grdReportSummary.GetCellRange(0, 7, 0, 9));
            grdReportSummary[1,7] = Resources.ReportSummaryGridFileNameText;
            grdReportSummary[1,8] = Resources.ReportSummaryGridFileAddText;
            grdReportSummary[1,9] = Resources.ReportSummaryGridFileCountText;
            // Columns 10 and 11 receive StrTransferFtp and StrTransferMail in RedrawGrid.
            grdReportSummary.MergedRanges.Add(grdReportSummary.GetCellRange(0, 10, 0, 11));
            grdReportSummary[1,10] = Resources.ReportSummaryGridFtpTransferText;
            grdReportSummary[1,11] = Resources.ReportSummaryGridMailSendText;
            // A default Point is (0, 0), so the grid starts scrolled to its top-left corner.
            grdReportSummary.ScrollPosition = new System.Drawing.Point();
        }

        /// <summary>
        /// 画面に入った直後に呼ばれます。
        /// </summary>
        public override void EnterForm()
        {
            // Base entry handling runs before the change session starts and before the grid is
            // filled.
            base.EnterForm();
            DataManager dataMgr = DataManager.GetInstance();
            // StartChange opens the edit session that LeaveForm later closes with Commit.
            dataMgr.StartChange();

            // The grid is filled before Row is set, so the row the cursor moves to already shows
            // current data.
            RedrawGrid();

            // -1 means no slot was requested through InitSettingIndex, so the cursor goes to the
            // first data row. Otherwise the slot index is shifted past the two fixed rows: slot 5
            // becomes grid row 7.
            if (_initSettingIndex == -1)
            {
                grdReportSummary.Row = grdReportSummary.Rows.Fixed;
            }
            else
            {
                grdReportSummary.Row = _initSettingIndex + grdReportSummary.Rows.Fixed;
            }
            // Filling the grid and moving the cursor are not edits, so the change flag is cleared
            // last.
            _isChanged = false;
        }

        /// <summary>
        /// 画面を離れる前に呼ばれます。
        /// </summary>
        /// <param name="isCanceled">「他の画面に移動する」動作をキャンセルするか否かを保持します。<br/>
        /// 他の画面に移動するいずれの動作においてもキャンセルしない場合は<br/>
        /// falseを設定します。
        /// </param>
        public override void LeaveForm(ref bool isCanceled)
        {
            // The base class may already set isCanceled; the commit still runs after it.
            base.LeaveForm(ref isCanceled);
            try
            {
                DataManager dataMgr = DataManager.GetInstance();
                // Commit ends the session opened in EnterForm.
                dataMgr.Commit();
            }
            catch (AppException appErr)
            {
                // A failed commit is reported to the user and the switch to another screen is
                // cancelled, keeping the user on this screen.
                appErr.ShowMessageBox((ushort)CLASS_CODE, (ushort)0);
                isCanceled = true;
            }
        }

        /// <summary>
        /// 「HSDLSetting.ini」ファイルに設定された設定数データと、実際の設定データの<br/>
        /// 個数の整合性を確認します。<br/>
        /// 
        /// <para>
        /// 「高速集計設定数」を超えて実際の設定データが存在する場合、<br/>
        /// またはリアルタイム集計設定が「複合種別」の場合は<br/>
        /// 「連続集計設定数」を超えて実際の設定データが存在する場合、<br/>
        /// または未使用エリアの値が未使用エリアの値が５０項目に満たない場合は<br/>
        /// エラーメッセージを表示し、<br/>
        /// 設定数の不整合があればfalseを戻します。<br/>
        /// </para>
        /// </summary>
        /// <returns>
        /// 設定数の整合性の有無を返します。<br/>
        /// 
        /// true  : 整合性あり<br/>
        /// false : 整合性なし
        /// </returns>
        private bool CheckConsistency()
        {
            // Four checks run in a fixed order and stop at the first failure, whose message is
            // shown; MenuPasteSetting and MenuCopyItem use a false result to restore their
            // snapshot.
            AppCheckResult ret = DataManager.CheckSettingCount();
            if (ret.IsError == true)
            {
                ret.ShowMessageBox(CLASS_CODE, 0);
                return false;
            }

            ret = DataManager.CheckHighSpeedSettingCount();
            if (ret.IsError == true)
            {
                ret.ShowMessageBox(CLASS_CODE, 0);
                return false;
            }

            ret = DataManager.CheckContinuousSettingCount();
            if (ret.IsError == true)
            {
                // Only the first error in the list is inspected; a continuous setting count error
                // is shown with a paste-specific message in place of the result's own message.
                if (ret.ErrorList[0] is Data.Error.DeviceContinuousSettingCountError)
                {
                    string msg = Resources.DeviceContinuousSettingCountErrorPasteSettingMessage;
                    CtrlError err = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, msg);
                    err.ShowMessageBox();
                    return false;
                }

                ret.ShowMessageBox(CLASS_CODE, 0);
                return false;
            }

            // The last check covers the Excel template file sizes, the same values RedrawGrid
            // shows per row and as a total.
            ret = DataManager.CheckExcelTemplateFileSize();
            if (ret.IsError == true)
            {
                ret.ShowMessageBox(CLASS_CODE, 0);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 編集ボタンを押下したときに呼ばれます。
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト。</param>
        /// <param name="e">イベントのデータを格納している、EventArgsオブジェクト。</param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // コピー設定を無効化
            AppManager appMgr = AppManager.GetInstance();
            // Editing drops any pending copy, and the toolbar is redrawn so its paste state
            // follows.
            appMgr.CopyDataInfo = null;
            appMgr.RedrawToolBar();

            // Only the top selected row is used; RedrawButtons enables this button only when
            // exactly one selected row maps to a slot.
            int index = grdReportSummary.SelectedTopRow - grdReportSummary.Rows.Fixed;
            DataManager dataMgr = DataManager.GetInstance();
            ReportSettingData[] settingArray = dataMgr.SettingData.ReportSettingDataArray;

            // An empty slot means the edit will create a new setting, so the add limit is checked
            // first; editing a filled slot skips that check.
            if (settingArray[index] == null)
            {
                int settingCountError;
                AppCheckResult ret = DataManager.CheckAddSettingCount(SettingType.Report, out settingCountError);
                if (ret.IsError == true)
                {
                    ret.ShowMessageBox(CLASS_CODE, 0);
                    return;
                }
            }

            bool isCanceled = false;
            // The slot index is handed to the ReportSetting screen, which AppManager switches to.
            appMgr.ChangeForm(new FormTypeData(Ctrl.Common.FormType.ReportSetting, index), ref isCanceled);
        }

        /// <summary>
        /// 削除ボタンを押下したときに呼ばれます。
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト。</param>
        /// <param name="e">イベントのデータを格納している、EventArgsオブジェクト。</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DataManager dataMgr = DataManager.GetInstance();
            ReportSettingData[] settingArray = dataMgr.SettingData.ReportSettingDataArray;
            // SelectedRows holds grid row numbers, so each is shifted down by Rows.Fixed to get a
            // slot index.
            List<int> rows = grdReportSummary.SelectedRows;

            // Only filled slots are counted; if every selected row is already empty there is
            // nothing to delete, and an error is shown with no confirmation prompt.
            int settingCount = 0;
            for (int i = 0; i < rows.Count; ++i)
            {
                int index = rows[i] - grdReportSummary.Rows.Fixed;
                ReportSettingData setting = dataMgr.SettingData.ReportSettingDataArray[index];
                if (setting != null)
                {
                    ++settingCount;
                }
            }

            if (settingCount == 0)
            {
                CtrlError err = new Data.Error.DeleteDataNoneError(CLASS_CODE, 0);
                err.ShowMessageBox();
                return;
            }

            // The user must answer OK; any other answer leaves the data untouched.
            CtrlError ret = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Resources.DeleteConfirmMessage);
            DialogResult res = ret.ShowMessageBox();
            if (res != DialogResult.OK)
            {
                return;
            }

            // Every selected slot is set to null, empty ones included; slots are cleared in place
            // rather than removed, so the remaining settings keep their positions.
            for (int i = 0; i < rows.Count; ++i)
            {
                int index = rows[i] - grdReportSummary.Rows.Fixed;
                dataMgr.SettingData.ReportSettingDataArray[index] = null;
            }

            // コピー設定を無効化
            AppManager appMgr = AppManager.GetInstance();
            appMgr.CopyDataInfo = null;
            appMgr.RedrawToolBar();

            // The grid is rebuilt first, which also refreshes the buttons, then the tree panel and
            // status bar outside this control.
            _isChanged = true;
            RedrawGrid();
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
        }

        /// <summary>
        /// 上へボタンを押下したときに呼ばれます。
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト。</param>
        /// <param name="e">イベントのデータを格納している、EventArgsオブジェクト。</param>
        private void btnUp_Click(object sender, EventArgs e)
        {
            // The grid's own selection list is updated as each setting moves and is written back
            // afterwards, so the selection follows the moved data.
            List<int> rows = grdReportSummary.SelectedRows;
            // Walking forward moves a block as one: for slot indexes 3 and 4 in that order, slot 3
            // swaps with 2 and then slot 4 with 3, so both settings end one slot higher in their
            // original order. RedrawButtons disables Up when any selected index is 0, which keeps
            // index - 1 in range.
            for (int i = 0; i < rows.Count; ++i)
            {
                int index = rows[i] - grdReportSummary.Rows.Fixed;
                DataManager dataMgr = DataManager.GetInstance();
                ReportSettingData[] settingArray = dataMgr.SettingData.ReportSettingDataArray;
                AppUtil.Swap<ReportSettingData>(ref settingArray[index], ref settingArray[index - 1]);
                rows[i] = rows[i] - 1;
            }

            // コピー設定を無効化
            AppManager appMgr = AppManager.GetInstance();
            appMgr.CopyDataInfo = null;
            appMgr.RedrawToolBar();

            RedrawGrid();
            _isChanged = true;
            // The shifted rows are reselected after RedrawGrid, so RedrawButtons judges the new
            // positions, for example turning Up off once the block reaches slot 0.
            grdReportSummary.SelectedRows = rows;
            RedrawButtons();
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
        }

        /// <summary>
        /// 下へボタンを押下したときに呼ばれます。
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト。</param>
        /// <param name="e">イベントのデータを格納している、EventArgsオブジェクト。</param>
        private void btnDown_Click(object sender, EventArgs e)
        {
            List<int> rows = grdReportSummary.SelectedRows;
            // The loop runs backward so the lowest selected setting moves first: for slot indexes
            // 3 and 4, slot 4 swaps with 5 and then slot 3 with 4. Down is disabled when any
            // selected index is the last slot, which keeps index + 1 in range.
            for (int i = rows.Count - 1; i >= 0; --i)
            {
                int index = rows[i] - grdReportSummary.Rows.Fixed;
                DataManager dataMgr = DataManager.GetInstance();
                ReportSettingData[] settingArray = dataMgr.SettingData.ReportSettingDataArray;
                AppUtil.Swap<ReportSettingData>(ref settingArray[index], ref settingArray[index + 1]);
                rows[i] = rows[i] + 1;
            }

            // コピー設定を無効化
            AppManager appMgr = AppManager.GetInstance();
            appMgr.CopyDataInfo = null;
            appMgr.RedrawToolBar();

            RedrawGrid();
            _isChanged = true;
            // As with Up, the selection is restored onto the moved settings before the buttons are
            // recomputed.
            grdReportSummary.SelectedRows = rows;
            RedrawButtons();
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
        }

        /// <summary>
        /// グリッドの内容を再描画します。
        /// </summary>
        private void RedrawGrid()
        {
            DataManager dataMgr = DataManager.GetInstance();
            ReportSettingData[] settingArray = dataMgr.SettingData.ReportSettingDataArray;

            // Every slot gets a row at slot index plus Rows.Fixed, so slot 0 is grid row 2.
            for (int i = 0; i < settingArray.Length; ++i)
            {
                int rowIndex = i + grdReportSummary.Rows.Fixed;

                // 設定データがない場合
                if (settingArray[i] == null)
                {
                    // An empty slot keeps its number in column 0 and blanks the other eleven
                    // columns, so values left by a setting that was deleted or moved away are
                    // cleared.
                    string no = String.Format(Resources.SettingDataNoFormat, i + 1);
                    grdReportSummary.SetValue(rowIndex, 0, no);
                    grdReportSummary.SetValue(rowIndex, 1, String.Empty);
                    grdReportSummary.SetValue(rowIndex, 2, String.Empty);
                    grdReportSummary.SetValue(rowIndex, 3, String.Empty);
                    grdReportSummary.SetValue(rowIndex, 4, String.Empty);
                    grdReportSummary.SetValue(rowIndex, 5, String.Empty);
                    grdReportSummary.SetValue(rowIndex, 6, String.Empty);
                    grdReportSummary.SetValue(rowIndex, 7, String.Empty);
                    grdReportSummary.SetValue(rowIndex, 8, String.Empty);
                    grdReportSummary.SetValue(rowIndex, 9, String.Empty);
                    grdReportSummary.SetValue(rowIndex, 10, String.Empty);
                    grdReportSummary.SetValue(rowIndex, 11, String.Empty);
                }
                // 設定データがある場合
                else
                {
                    // Column 0 shows the one-based slot number through SettingDataNoFormat: slot 0
                    // is shown as number 1.
                    string no = String.Format(Resources.SettingDataNoFormat, i + 1);
                    grdReportSummary.SetValue(rowIndex, 0, no);
                    grdReportSummary.SetValue(rowIndex, 1, settingArray[i].StrReportName);
                    grdReportSummary.SetValue(rowIndex, 2, settingArray[i].StrCollectionIntervalType);
                    grdReportSummary.SetValue(rowIndex, 3, settingArray[i].StrCollectionInterval);
                    // Column 4 is not a field of the setting: it is the template file size
                    // DataManager reports for this slot index, converted to kilobytes by
                    // AppUtil.GetFileSizeKByte.
                    int sizeKByte = AppUtil.GetFileSizeKByte(DataManager.GetExcelTemplateFileSize(i));
                    string sizeByte = String.Format(Resources.ReportFileSizeFormat, sizeKByte);
                    grdReportSummary.SetValue(rowIndex, 4, sizeByte);
                    grdReportSummary.SetValue(rowIndex, 5, settingArray[i].StrComplex);
                    grdReportSummary.SetValue(rowIndex, 6, settingArray[i].StrComplexType);
                    grdReportSummary.SetValue(rowIndex, 7, settingArray[i].StrFileName);
                    grdReportSummary.SetValue(rowIndex, 8, settingArray[i].StrFileAdd);
                    grdReportSummary.SetValue(rowIndex, 9, settingArray[i].StrFileCount);
                    grdReportSummary.SetValue(rowIndex, 10, settingArray[i].StrTransferFtp);
                    grdReportSummary.SetValue(rowIndex, 11, settingArray[i].StrTransferMail);
                }
            }

            // Button states depend on both the selection and which slots are filled, so they are
            // refreshed after every grid rebuild.
            RedrawButtons();

            // The label shows the total template size beside a fixed byte count; both go through
            // the same kilobyte conversion so they are in the same unit.
            int totalSizeKByte = AppUtil.GetFileSizeKByte(DataManager.GetExcelTemplateFileTotalSize());
            int ft = AppUtil.GetFileSizeKByte(10485760);
            lblTemplateFileSize.Text = string.Format(Resources.ReportSummaryTemplateFileSizeFieldAreaFormat, totalSizeKByte, ft);
        }

        /// <summary>
        /// ボタンの状態を更新します。
        /// </summary>
        private void RedrawButtons()
        {
            DataManager dataMgr = DataManager.GetInstance();
            ReportSettingData[] settingArray = dataMgr.SettingData.ReportSettingDataArray;

            // Each button starts from the selection size and is then narrowed by checking every
            // selected row.
            int topSettingIndex = grdReportSummary.SelectedTopRow - grdReportSummary.Rows.Fixed;
            List<int> rows = grdReportSummary.SelectedRows;
            // Edit needs exactly one selected row that maps to a slot, filled or empty.
            btnEdit.Enabled = (rows.Count == 1) && ((topSettingIndex >= 0) && (topSettingIndex < settingArray.Length));
            btnDelete.Enabled = rows.Count > 0;
            btnUp.Enabled = rows.Count > 0;
            btnDown.Enabled = rows.Count > 0;

            // One selected row out of range turns a button off for the whole selection. With an
            // array of 64 slots, selecting indexes 0 and 5 turns Up off, since index 0 has nothing
            // above it, but leaves Down on; a selection that includes index 63 turns Down off.
            for (int i = 0; i < rows.Count; ++i)
            {
                int index = rows[i] - grdReportSummary.Rows.Fixed;
                if ((index < 0) || (index >= settingArray.Length))
                {
                    btnDelete.Enabled = false;
                }
                if ((index < 1) || (index >= settingArray.Length))
                {
                    btnUp.Enabled = false;
                }
                if ((index < 0) || (index >= (settingArray.Length - 1)))
                {
                    btnDown.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 「帳票集計」グリッドの選択行が変更されたときに呼ばれます。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト。</param>
        /// <param name="e">イベントのデータを格納している、EventArgsオブジェクト。</param>
        private void grdReportSummary_SelChange(object sender, EventArgs e)
        {
            // Every selection change recomputes the button states.
            RedrawButtons();
        }

        /// <summary>
        /// メニュー「設定値のコピー」が有効かどうかを取得します。
        /// </summary>
        /// <returns>有効の場合はtrue、無効の場合はfalseを返します</returns>
        public override bool IsMenuCopySettingEnabled()
        {
            // #メニュー有効化条件としては常に有効とする

            return true;
        }

        /// <summary>
        /// メニュー「設定値の貼り付け」が有効かどうかを取得します。
        /// </summary>
        /// <returns>有効の場合はtrue、無効の場合はfalseを返します</returns>
        public override bool IsMenuPasteSettingEnabled()
        {
            // Paste is allowed only for data copied from this same control and grid, so settings
            // copied from another control or grid are rejected. ClassName and GridName are
            // compared with the names MenuCopySetting stored.
            CopyDataInfo copyDataInfo = AppManager.GetInstance().CopyDataInfo;
            if (copyDataInfo == null)
            {
                return false;
            }
            if (copyDataInfo.ClassName != this.Name)
            {
                return false;
            }
            if (copyDataInfo.GridName != grdReportSummary.Name)
            {
                return false;
            }
            // CopyData is set to null after a paste that overwrote one of the copied rows, which
            // disables paste until the next copy.
            if (copyDataInfo.CopyData == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// メニュー「単位詰め」が有効かどうかを取得します。
        /// </summary>
        /// <returns>有効の場合はtrue、無効の場合はfalseを返します</returns>
        public override bool IsMenuUpperSettingEnabled()
        {
            // Compaction is offered unconditionally.
            return true;
        }

        /// <summary>
        /// メニュー「設定値のコピー」を行います。
        /// </summary>
        public override void MenuCopySetting()
        {
            if (!IsMenuCopySettingEnabled())
            {
                return;
            }

            // The copy is tagged with this control's and grid's names so IsMenuPasteSettingEnabled
            // can match it.
            CopyDataInfo copyDataInfo = new CopyDataInfo();
            copyDataInfo.ClassName = this.Name;
            copyDataInfo.GridName = grdReportSummary.Name;

            List<ReportSettingData> copyDataList = new List<ReportSettingData>();
            DataManager dataMgr = DataManager.GetInstance();
            ReportSettingData[] settingArray = dataMgr.SettingData.ReportSettingDataArray;
            List<int> rows = grdReportSummary.SelectedRows;
            // Each selected slot is added as it stands, including null for an empty slot; nothing
            // is cloned here, and MenuPasteSetting clones each item when it pastes.
            for (int i = 0; i < rows.Count; ++i)
            {
                int index = rows[i] - grdReportSummary.Rows.Fixed;
                copyDataList.Add(settingArray[index]);
            }

            copyDataInfo.CopyData = copyDataList;
            // RowList keeps the source grid row numbers, which MenuPasteSetting checks after a
            // successful paste.
            copyDataInfo.RowList = rows;
            AppManager.GetInstance().CopyDataInfo = copyDataInfo;
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// メニュー「設定値の貼り付け」を行います。
        /// </summary>
        public override void MenuPasteSetting()
        {
            if (!IsMenuPasteSettingEnabled())
            {
                return;
            }

            DataManager dataMgr = DataManager.GetInstance();
            ReportSettingData[] settingArray = dataMgr.SettingData.ReportSettingDataArray;

            // Array.Copy takes a shallow snapshot of the slots before any change, so a failed
            // consistency check can put the old array back.
            ReportSettingData[] workSettingArray = new ReportSettingData[settingArray.Length];
            Array.Copy(settingArray, workSettingArray, settingArray.Length);

            CopyDataInfo copyDataInfo = AppManager.GetInstance().CopyDataInfo;
            List<ReportSettingData> copyDataList = (List<ReportSettingData>)copyDataInfo.CopyData;
            // Copied items land on consecutive slots starting at the top selected row: with top
            // slot 10 and three copies, slots 10, 11 and 12 are written. Items that would fall
            // past the end of the array are dropped.
            for (int i = 0; i < copyDataList.Count; ++i)
            {
                int index = i + (grdReportSummary.SelectedTopRow - grdReportSummary.Rows.Fixed);
                if (index < settingArray.Length)
                {
                    // A null copy, taken from an empty source slot, empties the target slot.
                    if (copyDataList[i] == null)
                    {
                        settingArray[index] = null;
                    }
                    else
                    {
                        // The target slot is emptied before unique names are requested, then
                        // filled with a clone whose save data file name and setting name are made
                        // unique for report settings.
                        settingArray[index] = null;
                        ReportSettingData newData = (ReportSettingData)copyDataList[i].Clone();
                        string saveDataFile = newData.ReportSaveData.StrFileName;
                        newData.ReportSaveData.StrFileName =
                            DataManager.GetSaveDataFileNameNotDuplicate(SettingType.Report,
                            saveDataFile);
                        string settingName = newData.StrReportName;
                        newData.StrReportName = DataManager.GetSettingNameNotDuplicate(SettingType.Report, settingName);
                        settingArray[index] = newData;
                        dataMgr.SettingData.ReportSettingDataArray = settingArray;
                    }
                }
            }

            // 設定値の整合性チェック
            if (!CheckConsistency())
            {
                // A failed check restores the snapshot, undoing every slot written above, and
                // skips the redraw.
                dataMgr.SettingData.ReportSettingDataArray = workSettingArray;
                return;
            }

            // 値の整合性OKの場合
            for (int i = 0; i < copyDataList.Count; ++i)
            {
                // Here index is a grid row number (top row not shifted by Rows.Fixed), matching
                // RowList. Copying rows 5 and 6 and pasting with top row 6 hits row 6, so CopyData
                // is dropped and the same data cannot be pasted again.
                int index = i + grdReportSummary.SelectedTopRow;
                if (copyDataInfo.RowList.Contains(index))
                {
                    copyDataInfo.CopyData = null;
                }
            }

            RedrawGrid();
            _isChanged = true;
            RedrawButtons();
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// メニュー「単位詰め」を行います。
        /// </summary>
        public override void MenuUpperSetting()
        {
            if (!IsMenuUpperSettingEnabled())
            {
                return;
            }

            DataManager dataMgr = DataManager.GetInstance();
            ReportSettingData[] settingArray = dataMgr.SettingData.ReportSettingDataArray;

            // Filled settings are packed to the front in their original order and the rest of the
            // new array stays null: [A, null, B, null, C] becomes [A, B, C, null, null].
            ReportSettingData[] workSettingArray = new ReportSettingData[settingArray.Length];
            int wIndex = 0;
            for (int i = 0; i < settingArray.Length; ++i)
            {
                if (settingArray[i] != null)
                {
                    workSettingArray[wIndex] = settingArray[i];
                    ++wIndex;
                }
            }
            // The new array has the same length as the old one, so every grid row still maps to a
            // slot.
            dataMgr.SettingData.ReportSettingDataArray = workSettingArray;

            // コピー設定を無効化
            AppManager appMgr = AppManager.GetInstance();
            appMgr.CopyDataInfo = null;
            appMgr.RedrawToolBar();

            RedrawGrid();
            _isChanged = true;
            // After packing, the cursor returns to the first data row, since the earlier selection
            // no longer points at the same settings.
            grdReportSummary.Row = grdReportSummary.Rows.Fixed;
            RedrawButtons();
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// 選択行の設定値を削除します。
        /// </summary>
        public void MenuDeleteItem(int settingIndex)
        {
            DataManager dataMgr = DataManager.GetInstance();
            // The slot is emptied in place; unlike btnDelete_Click there is no confirmation and
            // the pending copy is kept.
            dataMgr.SettingData.ReportSettingDataArray[settingIndex] = null;
            _isChanged = true;
            RedrawGrid();
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// 選択行の設定値を末尾にコピーします。
        /// </summary>
        public void MenuCopyItem(int settingIndex)
        {
            int settingCountError;
            // The out value is used below as the slot that receives the copy, so the add check
            // must pass first; on error nothing changes.
            AppCheckResult ret = DataManager.CheckAddSettingCount(SettingType.Report, out settingCountError);
            if (ret.IsError == true)
            {
                ret.ShowMessageBox(CLASS_CODE, 0);
                return;
            }

            DataManager dataMgr = DataManager.GetInstance();
            // The source is cloned so the new slot does not share the original object; Clone is
            // called directly on the slot, so the source slot must be filled.
            ReportSettingData copyData = (ReportSettingData)dataMgr.SettingData.ReportSettingDataArray[settingIndex].Clone();

            ReportSettingData[] settingArray = dataMgr.SettingData.ReportSettingDataArray;
            ReportSettingData[] workSettingArray = new ReportSettingData[settingArray.Length];
            // A shallow snapshot is taken before the new slot is written, for rollback below.
            Array.Copy(settingArray, workSettingArray, settingArray.Length);

            // The copy gets a save data file name and a setting name that are made unique for
            // report settings.
            string saveDataFile = copyData.ReportSaveData.StrFileName;
            copyData.ReportSaveData.StrFileName =
                DataManager.GetSaveDataFileNameNotDuplicate(SettingType.Report,
                saveDataFile);

            string settingName = copyData.StrReportName;
            copyData.StrReportName = DataManager.GetSettingNameNotDuplicate(SettingType.Report, settingName);

            // The clone goes into the slot index returned by CheckAddSettingCount, not next to its
            // source.
            dataMgr.SettingData.ReportSettingDataArray[settingCountError] = copyData;

            // 設定値の整合性チェック
            if (!CheckConsistency())
            {
                // A failed check restores the snapshot, removing the new copy again.
                dataMgr.SettingData.ReportSettingDataArray = workSettingArray;
                return;
            }

            // 値の整合性OKの場合
            RedrawGrid();
            _isChanged = true;
            // The cursor moves to the new copy's row, its slot index plus Rows.Fixed.
            grdReportSummary.Row = settingCountError + grdReportSummary.Rows.Fixed;
            RedrawButtons();
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// カーソルをあわせるセル位置を設定します。
        /// </summary>
        public int InitSettingIndex
        {
            set
            {
                // Write-only; EnterForm reads the value to place the cursor, with -1 as the
                // default meaning no slot requested.
                _initSettingIndex = value;
            }
        }

        /// <summary>
        /// 「帳票集計」グリッドをダブルクリックしたときに呼ばれます。
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト。</param>
        /// <param name="e">イベントのデータを格納している、EventArgsオブジェクト。</param>
        private void grdReportSummary_DoubleClick(object sender, EventArgs e)
        {
            // 行ヘッダがダブルクリックされた場合は除外
            if (e is MouseEventArgs && (grdReportSummary.IsRowHeader(((MouseEventArgs)e).Y)))
            {
                // A double-click on the row header does nothing, so only cells open the editor.
                return;
            }

            // Double-click reuses the Edit button path and the same enable rules.
            if (btnEdit.Visible && btnEdit.Enabled)
            {
                btnEdit_Click(sender, e);
            }
        }

        /// <summary>
        /// 帳票集計グリッドでキーが押下された場合に呼び出されます。
        /// </summary>
        /// <param name="sender">イベント発生メソッド</param>
        /// <param name="e">イベントのデータ</param>
        private void grdReportSummary_KeyDown(object sender, KeyEventArgs e)
        {
            // Shortcuts reuse the button and menu paths, each behind its own enable check.
            // Modifiers must equal Control exactly, so Ctrl+Shift+C is not treated as copy.
            if (e.KeyCode == Keys.Delete)
            {
                if (btnDelete.Visible && btnDelete.Enabled)
                {
                    btnDelete_Click(sender, e);
                    return;
                }
            }
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.C)
            {
                if (IsMenuCopySettingEnabled())
                {
                    MenuCopySetting();
                    return;
                }
            }
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V)
            {
                if (IsMenuPasteSettingEnabled())
                {
                    MenuPasteSetting();
                    return;
                }
            }
        }

        /// <summary>
        /// コンテキストメニューの起動前にメニュー内容を変更します。
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト。</param>
        /// <param name="e">イベントのデータを格納している、EventArgsオブジェクト。</param>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Each time the menu opens its items mirror the current state; Delete follows the
            // Delete button, including its range rule.
            contextMenuCopySetting.Enabled = IsMenuCopySettingEnabled();
            contextMenuPasteSetting.Enabled = IsMenuPasteSettingEnabled();
            contextMenuDelete.Enabled = btnDelete.Visible && btnDelete.Enabled;
        }

        /// <summary>
        /// コンテキストメニューの「設定値のコピー」がクリックされた時に呼ばれます。
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト。</param>
        /// <param name="e">イベントのデータを格納している、EventArgsオブジェクト。</param>
        private void contextMenuCopySetting_Click(object sender, EventArgs e)
        {
            // The menu item goes through the same enable check as the toolbar and keyboard paths
            // before copying.
            if (IsMenuCopySettingEnabled())
            {
                MenuCopySetting();
                AppManager.GetInstance().RedrawToolBar();
            }
        }

        /// <summary>
        /// コンテキストメニューの「設定値の貼り付け」がクリックされた時に呼ばれます。
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト。</param>
        /// <param name="e">イベントのデータを格納している、EventArgsオブジェクト。</param>
        private void contextMenuPasteSetting_Click(object sender, EventArgs e)
        {
            if (IsMenuPasteSettingEnabled())
            {
                // Paste from the menu runs only when the pending copy came from this grid.
                MenuPasteSetting();
            }
        }

        /// <summary>
        /// コンテキストメニューの「削除」がクリックされた時に呼ばれます。
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト。</param>
        /// <param name="e">イベントのデータを格納している、EventArgsオブジェクト。</param>
        private void contextMenuDelete_Click(object sender, EventArgs e)
        {
            // Delete from the menu takes the button path, including its confirmation prompt.
            if (btnDelete.Visible && btnDelete.Enabled)
            {
                btnDelete_Click(sender, e);
            }
        }
    }
}
