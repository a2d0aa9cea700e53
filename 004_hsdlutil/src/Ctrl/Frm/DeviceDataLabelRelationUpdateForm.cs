/*
 * Shows a set of label-update entries in a four-level checkbox tree grid and applies the checked
 * ones to the program's device data. The tree runs from the host name, to the setting type, to the
 * setting, to the device rows. Load opens a change session on the shared DataManager and builds
 * the grid, recording in dataIndexMap which grid rows are device rows and which list entry each
 * one holds. On OK, FormClosing writes each checked entry into its DeviceData and commits; on
 * Cancel it rolls the session back. The caller must set LabelUpdateDeviceDataList and the
 * max-count error flag before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// ラベル設定更新ダイアログ
    /// </summary>
    /// <remarks>
    /// ラベル設定更新ダイアログ。
    /// </remarks>
    /// <seealso cref="System.Windows.Forms.Form"/>
    public class DeviceDataLabelRelationUpdateForm : DialogForm
    {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 0x0300;

        /// <summary>
        /// ラベル設定更新情報のリストです
        /// </summary>
        private List<LabelUpdateDeviceData> _labelUpdateDeviceDataList = new List<LabelUpdateDeviceData>();

        /// <summary>
        /// 変更チェック
        /// </summary>
        private bool isChanged = false;

        /// <summary>
        /// デフォルトスタイル
        /// </summary>
        private CellStyle cellStyle;
        
        /// <summary>
        /// 変更スタイル
        /// </summary>
        private CellStyle cellStyleChanged;

        /// <summary>
        /// インデックス管理
        /// </summary>
        private readonly SortedList<int, int> dataIndexMap = new SortedList<int, int>();

        /// <summary>
        /// ラベル設定更新の最大件数チェック　エラーフラグ
        /// </summary>
        private bool _isLabelRelationDataMaxCheckError = false;

        /// <summary>
        /// デフォルトのコンストラクタ
        /// </summary>
        public DeviceDataLabelRelationUpdateForm()
        {
            // Creates the grid and buttons, so it must run before any grid property below is set.
            InitializeComponent();

            // Replaces the designer's ItemName; CheckRequired puts this name in its error message
            // when no row is checked.
            grdUpdatelList.ItemName = Properties.Resources.DeviceDataLabelRelationUpdateFormGrdUpdateListItemName;

            //デフォルトスタイル
            cellStyle = grdUpdatelList.Styles.Add("CellStyle");
            // Default text colour, used for the editable-looking columns 2 to 4 of every device
            // row.
            cellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
                  
            //変更スタイル
            cellStyleChanged = grdUpdatelList.Styles.Add("CellStyleChanged");
            // Red text marks device or data-type values the entry changes, and the "none" text
            // shown for entries that do not update.
            cellStyleChanged.ForeColor = System.Drawing.Color.Red;

            // Scrolls the grid back to the top-left before the first build.
            grdUpdatelList.ScrollPosition = new System.Drawing.Point(0, 0);

            // Column 0, which the designer sets as the tree column, is handed to the grid as
            // ExtentColList before InitializeControl runs.
            var fixedControlList = new List<int>();
            fixedControlList.Add(0);
            grdUpdatelList.ExtentColList = fixedControlList;
            grdUpdatelList.InitializeControl();
        }

        /// <summary>
        /// ラベル設定更新の最大件数チェック　エラーフラグを設定
        /// </summary>
        public bool IsLabelRelationDataMaxCheckError
        {
            // Write-only. The flag is read only in the Shown handler, so it must be set before the
            // form is shown.
            set { _isLabelRelationDataMaxCheckError = value; }
        }

        #region プロパティ
        /// <summary>
        ///  ラベル設定更新情報のリスト
        /// </summary>
        public List<LabelUpdateDeviceData> LabelUpdateDeviceDataList
        {
            // Write-only. RedrawGrid reads the list at Load and GetUpdateDeviceData reads it at
            // close, and dataIndexMap stores indexes into it. Replacing the list after Load would
            // point those indexes at the wrong entries.
            set { _labelUpdateDeviceDataList = value; }
        }
        #endregion

        #region イベント
        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeviceDataLabelRelationUpdateForm_Load(object sender, EventArgs e)
        {
            // Opens the change session that FormClosing later ends with Commit (OK) or Rollback
            // (Cancel).
            DataManager dataManager = DataManager.GetInstance();
            dataManager.StartChange();

            // A null sender is the only case in which RedrawControls rebuilds the grid and clears
            // all checks.
            RedrawControls(null);
            
            // フラグ初期化
            isChanged = false;
        }

        /// <summary>
        /// フォーム終了イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeviceDataLabelRelationUpdateForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // OKボタン押下
            if (((Form)sender).DialogResult == DialogResult.OK)
            {
                // 必須入力チェック
                if (CheckRequired() == false)
                {
                    // 必須入力エラー
                    e.Cancel = true;
                    // No device data has been touched yet, so cancelling the close is enough.
                    return;
                }

                DataManager dataManager = DataManager.GetInstance();

                // 確認ダイアログ表示
                CtrlError confirmError = new CtrlError(
                    GuiIconIdType.Question,
                    CLASS_CODE,
                    0,
                    Properties.Resources.LabelRelationUpdateConfirmMessage
                );
                // Anything other than OK keeps the dialog open, again before any device data is
                // written.
                DialogResult result = confirmError.ShowMessageBox();
                if (result != DialogResult.OK)
                {
                    // ダイアログを閉じない
                    e.Cancel = true;
                    return;
                }

                // グリッドのチェック行リストを取得
                List<int> selectDataRowList = LabelManager.GetGridTreeSelectDataRowList(grdUpdatelList, dataIndexMap);

                // 選択されている行を順に処理
                foreach (var row in selectDataRowList)
                {
                    LabelUpdateDeviceData data;
                    // Returns false for root, setting-type and setting rows, which are mapped to
                    // -1. Only level-3 device rows are applied.
                    bool bGetData = GetUpdateDeviceData(row, out data);      // 対象行が末端のデータ行かどうかのチェックをする
                    if (bGetData == false)
                    {
                        continue;
                    }
                    // The setting type and setting index pick the live DeviceData array, and the
                    // device index picks the element. Every write below goes straight into that
                    // object inside the open session.
                    SettingType type = data.LabelRelatedInfo.SettingType;
                    int iSettingIndex = data.LabelRelatedInfo.ISettingIndex;
                    int iDeviceDataIndex = data.LabelRelatedInfo.IDeviceDataIndex;
                    DeviceData[] deviceDataArray = DataManager.GetDeviceDataArray(type, iSettingIndex);
                    DeviceData deviceData = deviceDataArray[iDeviceDataIndex];

                    // Release replaces the relation with a new, empty LabelRelationData. Entries
                    // of type None match neither branch and leave the device data as it is.
                    if (data.DeviceDataUpdateType == LabelRelationDeviceDataUpdateType.Release)
                    {
                        // ラベル設定を解除する場合
                        deviceData.LabelRelationData = new LabelRelationData();
                    }
                    else if (data.DeviceDataUpdateType == LabelRelationDeviceDataUpdateType.Update)
                    {
                        // ラベル設定を更新する場合
                        
                        // 変更
                        deviceData.StrDeviceStart = data.StrDeviceStart;
                        
                        // データ型が変更（有効編集）されていればデフォルトに戻す
                        bool isChange = (deviceData.DataType != data.DataType);

                        // 変更
                        deviceData.DataType = data.DataType;

                        // 演算オプション編集（有効編集）
                        // データ型が文字列の場合サイズを保存する
                        if (deviceData.DataType == DataType.String || deviceData.DataType == DataType.String)
                        {
                            // The size is copied only for string data; other types keep their
                            // current ISize.
                            deviceData.ISize = data.ISize;
                        }

                        // gridのタイプが更新される場合
                        if (isChange)
                        {
                            // OutputTypeDataを初期化する処理の引数
                            bool existStrScaleTransform = !String.IsNullOrEmpty(deviceData.StrScaleTransform);
                            // The scale-transform flag is taken before the reset so the binary
                            // output defaults can depend on it. Both output settings are reset
                            // only when the data type really changed.
                            OutputTypeData outputTypeData = deviceData.OutputTypeData;

                            //csvの初期化処理
                            DataManager.SetNumberCsvOutputTypeInit(outputTypeData, deviceData.DataType);
                            // For example, when a device changes from a numeric type to String,
                            // both the CSV and the binary output type data are set back to their
                            // defaults for String.
                            DataManager.SetNumberBinaryOutputTypeInit(outputTypeData, existStrScaleTransform, deviceData.DataType);
                        }
                    }
                }

                // 整合性チェック
                if (CheckConsistency() == false)
                {
                    // ダイアログを閉じない
                    e.Cancel = true;
                    // The device data edited above stays modified inside the session. A later OK
                    // writes it again; a later Cancel discards it.
                    return;
                }

                // Commit ends the session. An AppException shows its own message and keeps the
                // dialog open with the session still pending.
                try
                {
                    // コミット
                    dataManager.Commit();
                }
                catch (AppException appEx)
                {
                    // The exception reports itself under this form's class code.
                    appEx.ShowMessageBox(CLASS_CODE, 0);
                    e.Cancel = true;
                    return;
                }
            }
            // Cancelボタン押下
            else if (((Form)sender).DialogResult == DialogResult.Cancel)
            {
                // 画面上で更新された場合
                if (isChanged == true)
                {
                    // ロールバック確認ダイアログ表示
                    CtrlError confirmError = new CtrlError(
                        GuiIconIdType.Question,
                        CLASS_CODE,
                        0,
                        Properties.Resources.DialogCancelConfirmMessage
                        );
                    // Confirmation is asked only after a check edit has set isChanged; otherwise
                    // the rollback runs at once.
                    DialogResult result = confirmError.ShowMessageBox();
                    if (result != DialogResult.OK)
                    {
                        // ダイアログを閉じない
                        e.Cancel = true;
                        return;
                    }
                }
                // Rollback discards everything since Load, including device data written by an
                // earlier OK attempt that did not close the dialog.
                DataManager dataManager = DataManager.GetInstance();
                // ロールバック
                dataManager.Rollback();
            }
        }

        /// <summary>
        /// 必須入力チェックを行います
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckRequired()
        {
            // Errors are collected into a list and wrapped in AppCheckResult. Here the only rule
            // is that LabelManager reports at least one checked row.
            List<AppError> appErrorList = new List<AppError>();

            // グリッドのチェック行リストを取得
            List<int> selectDataRowList = LabelManager.GetGridTreeSelectDataRowList(grdUpdatelList, dataIndexMap);

            // チェックされている行がなければエラー
            if (selectDataRowList.Count == 0)
            {
                // The grid's ItemName, set in the constructor, names the list in the message.
                appErrorList.Add(new Data.Error.DataRequiredFlexGridCheckBoxError
                    (CLASS_CODE, 0, grdUpdatelList.ItemName));
            }

            AppCheckResult checkResult = new AppCheckResult(appErrorList);
            if (checkResult.IsError)
            {
                // エラーメッセージを表示
                checkResult.ShowMessageBox(CLASS_CODE, 0);
                // The message box is shown here, so the caller only cancels the close.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 整合性チェックを行います
        /// </summary>
        /// <returns>チェック結果</returns>
        /// <remarks>
        /// 整合性チェックを行います
        /// </remarks>
        private bool CheckConsistency()
        {
            //整合性があるので、常にtrueを返す

            return true;
        }

        /// <summary>
        /// データ入力の変更検証イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2232")]
        private void DataChanged(object sender, EventArgs e)
        {
            // A non-null sender means RedrawControls does not rebuild the grid. The call only
            // marks the form as edited.
            RedrawControls(sender);
            isChanged = true;
        }

        /// <summary>
        /// 入力項目状態更新処理
        /// </summary>
        /// <param name="sender"></param> 
        private void RedrawControls(object sender)
        {
            // Only the initial load passes null. Rebuilding at any other time would add
            // dataIndexMap keys that already exist.
            if (sender == null)
            {
                //グリッドの再描画 
                RedrawGrid();

                // データ行と上位ノードのチェック状態を変更
                var targetRowList = new List<int>();
                // Rows.Fixed is the first data row, which is the root system row.
                var dataRow = grdUpdatelList.Rows.Fixed;
                var testTreeCol = grdUpdatelList.Tree.Column;
                targetRowList.Add(dataRow);
                // The root and every row LabelManager lists as its children are cleared, so the
                // dialog opens with nothing checked.
                targetRowList.AddRange(LabelManager.GetGridTreeChildRowList(grdUpdatelList, dataRow));
                foreach (var targetRow in targetRowList)
                {
                    grdUpdatelList.SetCellCheck(targetRow, testTreeCol, CheckEnum.Unchecked);
                }
            }
        }

        /// <summary>
        /// グリッドのチェック状態が変更されたイベント
        /// </summary>
        /// <param name="sender"></param> 
        /// <param name="e"></param> 
        private void grdUpdatelList_AfterEdit(object sender, RowColEventArgs e)
        {
            // A wait cursor shows while the checks spread. The finally block restores the default
            // cursor even after the early return below.
            this.Cursor = Cursors.WaitCursor;

            try
            {
                int editRow = e.Row;
                int editCol = e.Col;

                // TreeColでなければ処理を抜ける
                if(editCol != grdUpdatelList.Tree.Column)
                {
                    return;
                }

                // Any state other than Checked, for example Grayed, is treated as Unchecked.
                CheckEnum lastState = grdUpdatelList.GetCellCheck(editRow, editCol);

                if(lastState != CheckEnum.Checked)
                {
                    lastState = CheckEnum.Unchecked;
                }

                // nodeに下位がなければ下位に伝播する処理はしない
                CheckEnum checkState;
                // True only for a row with child rows, and then checkState holds the state of its
                // subtree. A click on such a node toggles the subtree: if checkState is Checked,
                // every row is cleared; otherwise every row is checked.
                bool result = LabelManager.GetGridTreeInternalNodeCheckEnum(grdUpdatelList, editRow, out checkState);
                
                // 中間ノードの場合
                if(result == true)
                {
                    // チェックされているものがあれば、全非チェック
                    if (checkState == CheckEnum.Checked)
                    {
                        lastState = CheckEnum.Unchecked;
                    }
                    // チェックされているものがなければ、全チェック
                    else
                    {
                        lastState = CheckEnum.Checked;
                    }
                }
                // 自分自身と下位ノード（これ以下はデータ行）を処理
                var targetRowList = new List<int>();
                // The edited row and all its child rows get the same state.
                targetRowList.Add(editRow);
                targetRowList.AddRange(LabelManager.GetGridTreeChildRowList(grdUpdatelList, editRow));

                foreach (var row in targetRowList)
                {
                    // Each row gets the single state worked out above, so a subtree never ends up
                    // half checked by one click.
                    grdUpdatelList.SetCellCheck(row, editCol, lastState);
                }

                //グリッドTree上部ノードのチェック状態再描画
                LabelManager.RedrawGridTreeInternalNode(grdUpdatelList);
                // Parent nodes are recalculated first, then the edit is recorded so that Cancel
                // asks before rolling back.
                isChanged = true;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// フォーム表示イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeviceDataLabelRelationUpdateForm_Shown(object sender, EventArgs e)
        {
            // フォーム表示時にラベル設定更新の最大件数チェック　エラーフラグを確認してメッセージを表示する
            if (_isLabelRelationDataMaxCheckError == true)
            {
                // Shown in Shown rather than Load so that the message appears over the visible
                // dialog.
                CtrlError ctrlError = new Data.Error.LabelRelationUpdateDataMaxCheckError(CLASS_CODE, 0);
                ctrlError.ShowMessageBox();
            }
        }
        #endregion

        #region リソース
        /// <summary>
        /// リソースのクリーンアップ
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container holding the grid, then lets the base form dispose
            // the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region friendly

        /// <summary>
        /// グリッド再描画処理
        /// </summary>
        private void RedrawGrid()
        {
            // Painting is switched off during the build. The finally block turns it back on even
            // if the build throws.
            grdUpdatelList.Redraw = false;
            try
            {
                DataManager dataManager = DataManager.GetInstance();
                // システム名の取得
                String systemName = dataManager.SettingData.SystemSettingData.NetworkData.StrHostName;

                // グリッドの作成
                int loopNumber = 0;
                // Starts with one row per entry plus the fixed rows, then adds one row for each
                // heading row inserted. Example: one fixed row and three entries, two in Logging
                // setting 0 and one in Event setting 2. That gives 4 rows, plus the root, Logging,
                // setting 0, Event and setting 2 headings, for 9 in all.
                grdUpdatelList.Rows.Count = _labelUpdateDeviceDataList.Count + grdUpdatelList.Rows.Fixed;

                // グリッド先頭行を作成
                int row = grdUpdatelList.Rows.Fixed + loopNumber;
                // -1 tells GetUpdateDeviceData that this row has no entry behind it.
                dataIndexMap.Add(row, -1);      // -1は末端データではない
                // The root row shows the host name from the network settings.
                grdUpdatelList.SetValue(row, 0, systemName);
                // Columns 1 to 4 are disabled on heading rows, so only the tree checkbox can be
                // edited there.
                grdUpdatelList.SetCellEnabled(row, 1, false);
                grdUpdatelList.SetCellEnabled(row, 2, false);
                grdUpdatelList.SetCellEnabled(row, 3, false);
                grdUpdatelList.SetCellEnabled(row, 4, false);
                // Level 0 makes the root the parent of every later row.
                grdUpdatelList.Rows[row].IsNode = true;
                grdUpdatelList.Rows[row].Node.Level = 0;
                grdUpdatelList.SetCellCheck(row, grdUpdatelList.Tree.Column, CheckEnum.Unchecked);

                // レベル0行のループカウンタを+1
                loopNumber++;

                // グリッドのツリー構成用ノードを末端のデータ行追加分追加
                grdUpdatelList.Rows.Count += 1;
                
                // The previous entry's type and setting index. A heading is added whenever an
                // entry differs from the previous one, so the list must be grouped by type and
                // setting, or headings repeat. Starting at None and -1 makes the first entry open
                // headings unless it carries exactly those values.
                SettingType lastType = SettingType.None;
                int lastIndex = -1;

                // グリッド2行目以降を作成
                for (int i = 0; i < _labelUpdateDeviceDataList.Count; i++) 
                {
                    // The row index is Fixed + i + loopNumber, where loopNumber counts the heading
                    // rows inserted so far.
                    LabelUpdateDeviceData updateDevice = _labelUpdateDeviceDataList[i];
                    SettingType type = updateDevice.LabelRelatedInfo.SettingType;
                    int iSettingIndex = updateDevice.LabelRelatedInfo.ISettingIndex;
                    int iDeviceDataIndex = updateDevice.LabelRelatedInfo.IDeviceDataIndex;

                    // グリッドの現在の行
                    row = grdUpdatelList.Rows.Fixed + i + loopNumber;

                    // ×××××　レベル1：設定名の行　×××××
                    if (type != lastType)
                    {
                        // Display text for the four SettingType values. The lookup below throws
                        // for any other value.
                        SortedList<SByte, string> tmpSttingTextSl = new SortedList<SByte, string>();
                        tmpSttingTextSl.Add((SByte)SettingType.None, Resources.SettingTypeNoneText);
                        tmpSttingTextSl.Add((SByte)SettingType.Logging, Resources.LoggingSettingText);
                        tmpSttingTextSl.Add((SByte)SettingType.Event, Resources.EventSettingText);
                        tmpSttingTextSl.Add((SByte)SettingType.Report, Resources.ReportSettingText);

                        String settingTypeName = tmpSttingTextSl[(SByte)type];

                        // A setting-type heading row, also marked -1.
                        dataIndexMap.Add(row, -1);      // -1は末端データではない
                        grdUpdatelList.SetValue(row, 0, settingTypeName);
                        grdUpdatelList.SetCellEnabled(row, 1, false);
                        grdUpdatelList.SetCellEnabled(row, 2, false);
                        grdUpdatelList.SetCellEnabled(row, 3, false);
                        grdUpdatelList.SetCellEnabled(row, 4, false);

                        // 設定名を保存
                        lastType = type;
                        // Resetting the index forces a setting heading under each new type, even
                        // when the setting index matches the previous entry's.
                        lastIndex = -1;

                        grdUpdatelList.Rows[row].IsNode = true;
                        grdUpdatelList.Rows[row].Node.Level = 1;
                        // Level-1 headings start unchecked; their shown state is later
                        // recalculated from their children.
                        grdUpdatelList.SetCellCheck(row, grdUpdatelList.Tree.Column, CheckEnum.Unchecked);
                        
                        // 取扱設定名のループカウンタを+1
                        loopNumber++;

                        // グリッドのツリー構成用ノードを+1
                        grdUpdatelList.Rows.Count += 1;

                        // グリッドの現在の行を更新
                        row = grdUpdatelList.Rows.Fixed + i + loopNumber;
                    }

                    // ×××××　レベル2：ログ設定数、イベント設定数、レポート設定数の行　×××××
                    if (iSettingIndex != lastIndex)
                    {
                        // The setting heading shows the setting title that DataManager gives for
                        // this type and index.
                        string titleName = DataManager.GetSettingDataTitle(type, iSettingIndex);

                        dataIndexMap.Add(row, -1);         // -1は末端データではない
                        grdUpdatelList.SetValue(row, 0, titleName);
                        grdUpdatelList.SetCellEnabled(row, 1, false);
                        grdUpdatelList.SetCellEnabled(row, 2, false);
                        grdUpdatelList.SetCellEnabled(row, 3, false);
                        grdUpdatelList.SetCellEnabled(row, 4, false);

                        // ログ設定数、イベント設定数、レポート設定数の行数を保存
                        lastIndex = iSettingIndex;

                        grdUpdatelList.Rows[row].IsNode = true;
                        grdUpdatelList.Rows[row].Node.Level = 2;
                        // Level-2 heading rows start unchecked like the others.
                        grdUpdatelList.SetCellCheck(row, grdUpdatelList.Tree.Column, CheckEnum.Unchecked);
                        
                        // レベル2行のループカウンタを+1
                        loopNumber++;

                        // グリッドのツリー構成用ノードを+1
                        grdUpdatelList.Rows.Count += 1;

                        // グリッドの現在の行を更新
                        row = grdUpdatelList.Rows.Fixed + i + loopNumber;
                    }
                    // ×××××　レベル3：複数デバイス行　×××××
                    dataIndexMap.Add(row, i);

                    // The device row is mapped to i just above, which is how the close handler
                    // finds this entry again.
                    grdUpdatelList.SetValue(row, 0, DataManager.GetDeviceDataTitle(type, iSettingIndex, iDeviceDataIndex));
                    
                    DeviceData[] deviceDataArray = DataManager.GetDeviceDataArray(type, iSettingIndex);
                    // The CPU name comes from the live device data's access CPU index, not from
                    // the update entry.
                    grdUpdatelList.SetValue(row, 1, DataManager.GetAccessCpuName(deviceDataArray[iDeviceDataIndex].IAccessCpuIndex));
                    grdUpdatelList.SetCellStyle(row, 2, cellStyle);

                    // Display text for the three update types. Any other value throws when looked
                    // up below.
                    SortedList<SByte, string> tmpUpdateTypeTextSl = new SortedList<SByte, string>();
                    tmpUpdateTypeTextSl.Add((SByte)LabelRelationDeviceDataUpdateType.None, Resources.LabelRelationDeviceDataUpdateTypeeNoneText);
                    tmpUpdateTypeTextSl.Add((SByte)LabelRelationDeviceDataUpdateType.Update, Resources.LabelRelationDeviceDataUpdateTypeUpdateText);
                    tmpUpdateTypeTextSl.Add((SByte)LabelRelationDeviceDataUpdateType.Release, Resources.LabelRelationDeviceDataUpdateTypeReleaseText);

                    grdUpdatelList.SetValue(row, 2, tmpUpdateTypeTextSl[(SByte) updateDevice.DeviceDataUpdateType]);
                    grdUpdatelList.SetCellStyle(row, 3, cellStyle);
                    grdUpdatelList.SetCellStyle(row, 4, cellStyle);
                    
                    // Update rows show the new device start and data type name, in red only where
                    // the entry's changed flags are set. Other rows show the "none" text in red in
                    // both columns.
                    if(updateDevice.DeviceDataUpdateType == LabelRelationDeviceDataUpdateType.Update)
                    {
                        // デバイス情報
                        grdUpdatelList.SetValue(row, 3, updateDevice.StrDeviceStart);
                        if(updateDevice.BDeviceStartChanged == true)
                        {
                            grdUpdatelList.SetCellStyle(row, 3, cellStyleChanged);
                        }
                        
                        // 演算情報
                        grdUpdatelList.SetValue(row, 4, updateDevice.StrDataTypeName);
                     
                        if(updateDevice.BDataTypeChanged == true)
                        {
                            grdUpdatelList.SetCellStyle(row, 4, cellStyleChanged);
                        }
                    }
                    else
                    {
                        grdUpdatelList.SetValue(row, 3, Properties.Resources.SummarySettingNoneText);
                        grdUpdatelList.SetCellStyle(row, 3, cellStyleChanged);

                        grdUpdatelList.SetValue(row, 4, Properties.Resources.SummarySettingNoneText);
                        grdUpdatelList.SetCellStyle(row, 4, cellStyleChanged);
                    }
        
                    // Device rows are level-3 nodes with no children, so the tree checkbox
                    // handling treats them like any other row.
                    grdUpdatelList.Rows[row].IsNode = true;
                    grdUpdatelList.Rows[row].Node.Level = 3;
                    grdUpdatelList.SetCellCheck(row, grdUpdatelList.Tree.Column, CheckEnum.Unchecked);
                }

                // グリッドTree上部ノードのチェック状態再描画
                LabelManager.RedrawGridTreeInternalNode(grdUpdatelList);
            }
            finally
            {
                // Painting resumes whether or not the build succeeded.
                grdUpdatelList.Redraw = true;
            }
        }

        /// <summary>
        /// 指定Row数を用いてラベル設定更新情報を取得する
        /// </summary>
        /// <param name="row"></param>
        /// <param name="labelUpdateDeviceData"></param>
        /// <returns></returns>
        private bool GetUpdateDeviceData(int row, out LabelUpdateDeviceData labelUpdateDeviceData)
        {
            // The out value is always assigned. On false it is a fresh, empty object that callers
            // must not use.
            labelUpdateDeviceData = new LabelUpdateDeviceData();

            // A row missing from the map, such as a fixed row, yields false.
            bool success = dataIndexMap.ContainsKey(row);
            if (!success)
            {
                return false;
            }

            int id = dataIndexMap[row];
            // -1 marks root, type and setting heading rows.
            if (id == -1)
            {
                return false;
            }
            // id is an index into the list passed through LabelUpdateDeviceDataList.
            labelUpdateDeviceData = _labelUpdateDeviceDataList[id];

            return true;
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblLabelRelationUpdateTitle;
        /// <summary>
        /// A custom grid whose tree column 0 holds the checkboxes handled in AfterEdit.
        /// </summary>
        private CustomFlexGrid grdUpdatelList;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceDataLabelRelationUpdateForm));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblLabelRelationUpdateTitle = new System.Windows.Forms.Label();
            this.grdUpdatelList = new CustomFlexGrid(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grdUpdatelList)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // lblLabelRelationUpdateTitle
            // 
            resources.ApplyResources(this.lblLabelRelationUpdateTitle, "lblLabelRelationUpdateTitle");
            this.lblLabelRelationUpdateTitle.Name = "lblLabelRelationUpdateTitle";
            // 
            // grdUpdatelList
            // 
            this.grdUpdatelList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdUpdatelList.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdUpdatelList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.grdUpdatelList, "grdUpdatelList");
            this.grdUpdatelList.BackColor = System.Drawing.Color.AliceBlue;
            this.grdUpdatelList.ExtendLastCol = true;
            this.grdUpdatelList.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdUpdatelList.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.grdUpdatelList.ItemName = Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.grdUpdatelList.Name = "grdUpdatelList";
            this.grdUpdatelList.Rows.Count = 24;
            this.grdUpdatelList.Rows.DefaultSize = 16;
            this.grdUpdatelList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdUpdatelList.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.grdUpdatelList.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdUpdatelList.SelectedCols")));
            this.grdUpdatelList.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdUpdatelList.SelectedRows")));
            this.grdUpdatelList.ShowSort = false;
            this.grdUpdatelList.StyleInfo = resources.GetString("grdUpdatelList.StyleInfo");
            this.grdUpdatelList.Tree.Column = 0;
            this.grdUpdatelList.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdUpdatelList_AfterEdit);
            // 
            // DeviceDataLabelRelationUpdateForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.grdUpdatelList);
            this.Controls.Add(this.lblLabelRelationUpdateTitle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.MinimizeBox = false;
            this.Name = "DeviceDataLabelRelationUpdateForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.DeviceDataLabelRelationUpdateForm_Load);
            this.Shown += new System.EventHandler(this.DeviceDataLabelRelationUpdateForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeviceDataLabelRelationUpdateForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.grdUpdatelList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
