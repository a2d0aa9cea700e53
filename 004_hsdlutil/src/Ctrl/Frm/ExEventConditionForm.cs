/*
 * Dialog that edits one extended event condition: an event name, two monitored devices (each with
 * a data type, a comparison, a trigger value and a comment), and a ten-row grid of devices whose
 * current values are output. The caller sets SettingType, SettingIndex and ExEventConditionData
 * before showing it. Load opens a DataManager change scope with StartChange and copies the data
 * into the controls; FormClosing either validates, rebuilds the data from the controls and calls
 * Commit, or calls Rollback. Field edits go through DataChanged into RedrawControls, which chains
 * the device, data type and condition updates so that dependent lists and enabled states stay
 * consistent. Grid edits, pastes, deletes and row moves write straight into the
 * CurrentValueDataArray of the held data and then call RedrawGrid, which repaints all ten rows
 * from that array while isGridLocked makes CellChanged ignore the grid's own writes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Error;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// 拡張イベント条件設定画面クラス
    /// </summary>
    public partial class ExEventConditionForm : DialogForm
    {
        /// <summary>
        /// Column indexes of currentValueGrid. The values are used directly as grid column numbers,
        /// so they must match the column layout held in the form resources. OutputType and
        /// OutputTypeButton share one merged header; a click in the button column reaches
        /// currentValueGrid_CellButtonClick, which opens the output type dialog.
        /// </summary>
        private enum GridColType {
            Number      = 0,
            DevcieStart = 1 ,
            DevcieEnd   = 2 ,
            DataType    = 3 ,
            Size        = 4 ,
            OutputType  = 5 ,
            OutputTypeButton = 6
        }
        /// <summary>
        /// Indexes of the two fixed header rows. The designer sets Rows.Fixed to 2 and Rows.Count
        /// to 12, so grid rows 2 to 11 map to CurrentValueDataArray indexes 0 to 9 by subtracting
        /// Rows.Fixed. For example, grid row 5 is index 3 and is shown as number 04.
        /// </summary>
        private enum GridRowType {
            Header1 = 0,
            Header2 = 1
        }

        /// <summary>
        /// Passed as the class code with every error and message box this form raises, always
        /// together with DataManagerCheckResult.ErrorNo.DataError.
        /// </summary>
        private const ushort CLASS_CODE = 777;

        #region フィールド
        /// <summary>
        /// Index of the extended event setting being edited. RedrawGrid uses it to index
        /// ExEventSettingDataArray, and the grid handlers pass it to GetFileTypeData, so the caller
        /// must replace the -1 default through SettingIndex before the form loads.
        /// </summary>
        private int _settingIndex = -1;
        /// <summary>
        /// Data edited by the dialog. Grid operations change its CurrentValueDataArray in place as
        /// they happen, while the event name and the two monitoring entries are copied back only
        /// into a fresh object when OK passes CheckRequired.
        /// </summary>
        private ExEventConditionData _exEventConditionData = new ExEventConditionData();
        /// <summary>
        /// False until Load has filled the controls. While it is false, RedrawGrid and
        /// currentValueGrid_CellChanged return at once, and RedrawControls does not overwrite
        /// dataTypeBk1 or dataTypeBk2 as the loaded values pass through the combos.
        /// </summary>
        private bool isLoaded = false;
        /// <summary>
        /// Last data type seen for each of the ten grid rows. CellChanged and PasteSetting compare
        /// a new type against it to decide whether the row's output type settings must be reset to
        /// the defaults for that type.
        /// </summary>
        private DataType[] dataTypeBkArray = new DataType[10];
        /// <summary>
        /// Set while RedrawGrid or DeleteRowData is writing to the grid, so that the CellChanged
        /// events raised by those writes are ignored instead of being fed back into the data.
        /// </summary>
        private bool isGridLocked = false;
        /// <summary>
        /// Set by every user edit, grid change, paste with changes, delete or row move. On cancel
        /// it decides whether the discard confirmation is shown before Rollback.
        /// </summary>
        private bool isChanged = false;
        /// <summary>
        /// Setting kind, passed together with _settingIndex to DataManager.GetFileTypeData when a
        /// row's output type is reset or pasted.
        /// </summary>
        private SettingType _settingType;
        /// <summary>
        /// Last data type other than Bit and None chosen for monitored device 1. It is restored
        /// when the device text changes from a bit device to a word device, so switching kinds back
        /// and forth does not lose the earlier choice. Load replaces a stored None with Int.
        /// </summary>
        DataType dataTypeBk1 = DataType.Int;
        DataType dataTypeBk2 = DataType.Int;
        /// <summary>
        /// Device kind seen at the previous redraw of device 1. The data type is forced only when
        /// the kind changes, not on every keystroke that stays within the same kind. It starts at
        /// the enum's default value.
        /// </summary>
        DeviceType deviceTypeBk1;
        DeviceType deviceTypeBk2;
        /// <summary>
        /// Named grid style DataTypeWord that carries the data type DataMap. RedrawGrid applies it
        /// to every DataType cell and also reads its map to replace a stored type the grid cannot
        /// show.
        /// </summary>
        C1.Win.C1FlexGrid.CellStyle cellStyleDataTypeWord;
        #endregion

        /// <summary>
        /// 拡張イベント条件設定画面
        /// </summary>
        public ExEventConditionForm() {
            // Must run first, because every control referenced below is created there.
            InitializeComponent();

            // フィールド初期化
            eventNameTextBox                 .ItemName = Properties.Resources.ExEventConditionFormEventNameItemName;
            // These names replace the designer placeholder and are the item names shown in the
            // required-field messages built by CheckRequired and in the other validation messages
            // of the custom controls.
            deviceHead1TextBox               .ItemName = Properties.Resources.ExEventConditionFormDeviceStart1ItemName;
            deviceLast1TextBox               .ItemName = Properties.Resources.ExEventConditionFormDeviceEnd1ItemName;
            dataType1ComboBox                .ItemName = Properties.Resources.ExEventConditionFormDataType1ItemName;
            condition1ComboBox               .ItemName = Properties.Resources.ExEventConditionFormCondition1ItemName;
            triggerValue1ComboBox            .ItemName = Properties.Resources.ExEventConditionFormTriggerValue1ItemName;
            triggerValue1TextBox             .ItemName = Properties.Resources.ExEventConditionFormTriggerValue1ItemName;
            comment1TextBox                  .ItemName = Properties.Resources.ExEventConditionFormComment1ItemName;
            deviceHead2TextBox               .ItemName = Properties.Resources.ExEventConditionFormDeviceStart2ItemName;
            deviceLast2TextBox               .ItemName = Properties.Resources.ExEventConditionFormDeviceEnd2ItemName;
            dataType2ComboBox                .ItemName = Properties.Resources.ExEventConditionFormDataType2ItemName;
            condition2ComboBox               .ItemName = Properties.Resources.ExEventConditionFormCondition2ItemName;
            triggerValue2ComboBox            .ItemName = Properties.Resources.ExEventConditionFormTriggerValue2ItemName;
            triggerValue2TextBox             .ItemName = Properties.Resources.ExEventConditionFormTriggerValue2ItemName;
            comment2TextBox                  .ItemName = Properties.Resources.ExEventConditionFormComment2ItemName;
            currentValueGrid                 .ItemName = Properties.Resources.ExEventConditionCurrentValueDataText;
            
            // コピーボタンの活性制御のためにメインメニューに通知
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();
            // Length limits on the top fields. The device boxes take 16 characters, the same limit
            // PasteSetting applies to pasted grid devices, and the trigger boxes 6 characters,
            // enough for the designer range of -99999 to 999999.
            eventNameTextBox.MaxLength        = 32;
            deviceHead1TextBox.MaxLength      = 16;
            triggerValue1TextBox.MaxLength    = 6;
            comment1TextBox.MaxLength         = 32;
            deviceHead2TextBox.MaxLength      = 16;
            triggerValue2TextBox.MaxLength    = 6;
            comment2TextBox.MaxLength         = 32;
            // Both monitored device boxes validate as monitoring devices, the same kind used by
            // the grid's device editor and passed to GetExDeviceEnd and CheckExDevice.
            deviceHead1TextBox.ExEventDeviceType = ExEventDeviceType.Monitoring;
            deviceHead2TextBox.ExEventDeviceType = ExEventDeviceType.Monitoring;

            // データ型
            SortedList<int, string> dataTypeMap = new SortedList<int, string>();
            // Monitored devices offer only None, Bit, Int and Word. None is the empty entry that
            // CheckRequired rejects while the combo is visible and enabled. RedrawControls later
            // replaces this map with one derived from the entered device.
            dataTypeMap.Add((sbyte)DataType.None, string.Empty);
            dataTypeMap.Add((sbyte)DataType.Bit, Properties.Resources.DataTypeBitText);
            dataTypeMap.Add((sbyte)DataType.Int, Properties.Resources.DataTypeIntText);
            dataTypeMap.Add((sbyte)DataType.Word, Properties.Resources.DataTypeWordText);
            dataType1ComboBox.DataMap = dataTypeMap;
            dataType1ComboBox.IntValue = (sbyte)DataType.None;
            dataType2ComboBox.DataMap = dataTypeMap;
            dataType2ComboBox.IntValue = (sbyte)DataType.None;

            // 判定条件
            SortedList<int, string> conditionMap = new SortedList<int, string>();
            // Full comparison list. RedrawControls swaps in a three-entry list of None, Equal and
            // NotEqual when the data type is Bit, and rebuilds this full list for other types.
            // None is rejected by CheckRequired, and ValueChanged disables both trigger inputs.
            conditionMap.Add((sbyte)CompareConditionType.None             ,Properties.Resources.CompareConditionTypeNoneText            );
            conditionMap.Add((sbyte)CompareConditionType.Equal            ,Properties.Resources.CompareConditionTypeEqualText           );
            conditionMap.Add((sbyte)CompareConditionType.NotEqual         ,Properties.Resources.CompareConditionTypeNotEqualText        );
            conditionMap.Add((sbyte)CompareConditionType.GreaterThanOrEqual    , Properties.Resources.CompareConditionTypeGreaterThanOrEqualText);
            conditionMap.Add((sbyte)CompareConditionType.GreaterThan, Properties.Resources.CompareConditionTypeGreaterThanText);
            conditionMap.Add((sbyte)CompareConditionType.LessThanOrEqual    , Properties.Resources.CompareConditionTypeLessThanOrEqualText   );
            conditionMap.Add((sbyte)CompareConditionType.LessThan, Properties.Resources.CompareConditionTypeLessThanText);
            conditionMap.Add((sbyte)CompareConditionType.ValueChanged     ,Properties.Resources.CompareConditionTypeValueChangedText    );
            condition1ComboBox.DataMap = conditionMap;
            condition1ComboBox.IntValue = (sbyte)CompareConditionType.None;
            condition2ComboBox.DataMap = conditionMap;
            condition2ComboBox.IntValue = (sbyte)CompareConditionType.None;

            // ビット値比較条件
            SortedList<int, string> triggerMap = new SortedList<int, string>();
            // ON and OFF choices shown instead of the numeric trigger box when the data type is
            // Bit; None is the unset entry rejected by CheckRequired.
            triggerMap.Add((sbyte)BitValueType.None, Properties.Resources.BitValueTypeNoneText);
            triggerMap.Add((sbyte)BitValueType.On  , Properties.Resources.BitValueTypeOnText  );
            triggerMap.Add((sbyte)BitValueType.Off , Properties.Resources.BitValueTypeOffText );
            triggerValue1ComboBox.DataMap = triggerMap;
            triggerValue1ComboBox.IntValue = (sbyte)BitValueType.None;
            triggerValue2ComboBox.DataMap = triggerMap;
            triggerValue2ComboBox.IntValue = (sbyte)BitValueType.None;

            // 現在値一覧
            // 1行目ヘッダ
            currentValueGrid.MergedRanges.Add(currentValueGrid.GetCellRange(0,(int)GridColType.Number     , 1, (int)GridColType.Number    ));
            // Row 0 spans the start and end device columns with one heading, while row 1 gets
            // separate start and end captions. Number, DataType and Size span both header rows,
            // and OutputType spans both rows and the button column. These merges take effect
            // because the designer sets AllowMerging to Custom.
            currentValueGrid.MergedRanges.Add(currentValueGrid.GetCellRange(0,(int)GridColType.DevcieStart, 0, (int)GridColType.DevcieEnd ));
            currentValueGrid[(int)GridRowType.Header2, (int)GridColType.DevcieStart] = Properties.Resources.ExEventCurrentValueGridDeviceStartText;
            currentValueGrid[(int)GridRowType.Header2, (int)GridColType.DevcieEnd  ] = Properties.Resources.ExEventCurrentValueGridDeviceEndText;
            currentValueGrid.MergedRanges.Add(currentValueGrid.GetCellRange(0,(int)GridColType.DataType     , 1, (int)GridColType.DataType    ));
            currentValueGrid.MergedRanges.Add(currentValueGrid.GetCellRange(0,(int)GridColType.Size         , 1, (int)GridColType.Size        ));
            currentValueGrid.MergedRanges.Add(currentValueGrid.GetCellRange(0,(int)GridColType.OutputType   , 1, (int)GridColType.OutputTypeButton));
            // 2行目編集コントロール
            // デバイス
            CustomDeviceDataTextBox deviceDataTextBox = new CustomDeviceDataTextBox();
            // In-cell editor for the start device column, limited like the top device boxes. The
            // end device column has no editor; RedrawGrid fills and disables it.
            deviceDataTextBox.MaxLength = 16;
            deviceDataTextBox.ExEventDeviceType = ExEventDeviceType.Monitoring;
            currentValueGrid.Cols[(int)GridColType.DevcieStart].Editor = deviceDataTextBox;
            // データ型
            SortedList<sbyte, string> gridDataTypeMap = new SortedList<sbyte, string>();
            // The grid offers DInt, DWord and String in addition to Int and Word, and leaves out
            // Bit. The column's data type is sbyte, so cell values are sbyte codes and the map
            // turns them into names for display.
            gridDataTypeMap.Add((sbyte)DataType.None , string.Empty);
            gridDataTypeMap.Add((sbyte)DataType.Int  , Properties.Resources.DataTypeIntText   );
            gridDataTypeMap.Add((sbyte)DataType.DInt , Properties.Resources.DataTypeDIntText  );
            gridDataTypeMap.Add((sbyte)DataType.Word , Properties.Resources.DataTypeWordText  );
            gridDataTypeMap.Add((sbyte)DataType.DWord, Properties.Resources.DataTypeDWordText );
            gridDataTypeMap.Add((sbyte)DataType.String  , Properties.Resources.DataTypeStringText);
            currentValueGrid.Cols[(int)GridColType.DataType].DataType = typeof(sbyte);
            currentValueGrid.Cols[(int)GridColType.DataType].DataMap = gridDataTypeMap;
            // データサイズ
            CustomIntegerTextBox sizeTextBox = new CustomIntegerTextBox();
            // Editor for the Size column, accepting 1 to 20 in at most two digits. RedrawGrid
            // enables the Size cell only on String rows, and PasteSetting applies the same limits
            // to pasted sizes.
            sizeTextBox.Min = 1;
            sizeTextBox.Max = 20;
            sizeTextBox.MaxLength = 2;
            sizeTextBox.IsRequired = true;
            sizeTextBox.ItemName = Properties.Resources.ExEventCurrentValueGrdTxtSizeItemName;
            currentValueGrid.Cols[(int)GridColType.Size].DataType = typeof(int);
            currentValueGrid.Cols[(int)GridColType.Size].Editor = sizeTextBox;
            // データ型(文字列の背景色の変更用)
            cellStyleDataTypeWord = currentValueGrid.Styles.Add("DataTypeWord");
            SortedList<sbyte, string> cellStyleDataTypeMap = new SortedList<sbyte, string>();
            cellStyleDataTypeMap.Add((sbyte)DataType.None, string.Empty);
            cellStyleDataTypeMap.Add((sbyte)DataType.Int  , Properties.Resources.DataTypeIntText);
            cellStyleDataTypeMap.Add((sbyte)DataType.DInt , Properties.Resources.DataTypeDIntText);
            cellStyleDataTypeMap.Add((sbyte)DataType.Word , Properties.Resources.DataTypeWordText);
            cellStyleDataTypeMap.Add((sbyte)DataType.DWord, Properties.Resources.DataTypeDWordText);
            cellStyleDataTypeMap.Add((sbyte)DataType.String  , Properties.Resources.DataTypeStringText);
            cellStyleDataTypeWord.DataType = typeof(sbyte);
            cellStyleDataTypeWord.DataMap = cellStyleDataTypeMap;
        }
        
        #region プロパティ
        /// <summary>
        /// 設定種別
        /// </summary>
        public SettingType SettingType {
            // Write-only; read only by the GetFileTypeData calls in CellChanged and PasteSetting.
            set {
                _settingType = value;
            }
        }
        /// <summary>
        /// 画面編集対象データインデックス
        /// </summary>
        public int SettingIndex {
            // Write-only; must hold a valid index before Load, because RedrawGrid indexes the
            // settings array with it.
            set {
                _settingIndex = value;
            }
        }
        /// <summary>
        /// 拡張イベント条件データ
        /// </summary>
        public ExEventConditionData ExEventConditionData {
            // Returns the object the grid edits change in place; after a successful OK it is the
            // object rebuilt in FormClosing.
            get {
                return _exEventConditionData;
            }
            set {
                _exEventConditionData = value;
            }
        }
        #endregion
        
        // イベントハンドラ
        #region コントロールイベント
        /// <summary>
        /// Load イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExEventConditionForm_Load(object sender, EventArgs e) {
            // Opens the DataManager change scope that FormClosing later ends with Commit or
            // Rollback, whichever way the dialog closes.
            DataManager manager = DataManager.GetInstance();
            manager.StartChange();

            // 拡張イベント条件データ
            ExEventConditionData exEventConditionData = this._exEventConditionData;

            // イベント名称
            eventNameTextBox.StringValue = exEventConditionData.EventName;

            // 監視データ１
            ExEventConditionMonitoringData monitoringData1 = exEventConditionData.MonitoringData1;
            // バックアップ
            this.dataTypeBk1 = monitoringData1.DeviceData.DataType;
            // A stored None becomes Int so that switching the device to a word device later has a
            // concrete type to restore.
            if (this.dataTypeBk1 == DataType.None) {
                this.dataTypeBk1 = DataType.Int;
            }
            // デバイス１
            RedrawDeviceData(ExEventConditionType.Monitoring1, monitoringData1.DeviceData);
            // 判定条件１
            condition1ComboBox.IntValue = (sbyte)monitoringData1.CompareConditionType;
            // ワード値１
            triggerValue1TextBox.IntValue = monitoringData1.WordValue;
            // ビット値比較条件
            triggerValue1ComboBox.IntValue = (sbyte)monitoringData1.BitValueType;
            // メッセージコメント１
            comment1TextBox.StringValue = monitoringData1.Comment;

            // 監視データ２
            ExEventConditionMonitoringData monitoringData2 = exEventConditionData.MonitoringData2;
            // バックアップ
            this.dataTypeBk2 = monitoringData2.DeviceData.DataType;
            if (this.dataTypeBk2 == DataType.None) {
                this.dataTypeBk2 = DataType.Int;
            }
            // デバイス２
            RedrawDeviceData(ExEventConditionType.Monitoring2, monitoringData2.DeviceData);
            // 判定条件２
            condition2ComboBox.IntValue = (sbyte)monitoringData2.CompareConditionType;
            // ワード値２
            triggerValue2TextBox.IntValue = monitoringData2.WordValue;
            // ビット値比較条件２
            triggerValue2ComboBox.IntValue = (sbyte)monitoringData2.BitValueType;
            // メッセージコメント２
            comment2TextBox.StringValue = monitoringData2.Comment;

            // 比較条件、データ種別により活性制御のため
            RedrawControls(null);
            // RedrawControls(null) above sets the condition lists and enabled states from the
            // loaded values. isChanged is reset afterwards so that only edits made after loading
            // count for the cancel confirmation, and isLoaded is set before RedrawGrid, which
            // returns at once while it is false.
            this.isChanged = false;
            this.isLoaded = true;

            // 最終データ
            RedrawGrid();
        }

        /// <summary>
        /// FormClosing イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExEventConditionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any dialog result other than OK, including closing the window, goes to the cancel
            // branch.
            if (((Form) sender).DialogResult == DialogResult.OK) {
                // OKボタンクリック
                if (!CheckRequired()) {
                    // Keeps the dialog open; CheckRequired has already shown the message and, for
                    // grid errors, moved the cursor.
                    e.Cancel = true;
                }
                else {
                    // コミット
                    DataManager manager = DataManager.GetInstance();
                    // A new object is built from the controls instead of writing into the held
                    // one; its current value array is the same array the grid has been editing, so
                    // grid changes carry over unchanged.
                    ExEventConditionData exEventConditionData = new ExEventConditionData();

                    // 拡張イベント条件データ
                    // イベント名称
                    exEventConditionData.EventName = eventNameTextBox.StringValue;

                    // 判定条件１
                    exEventConditionData.MonitoringData1.CompareConditionType
                        = (CompareConditionType)(sbyte)condition1ComboBox.IntValue;
                    // ワード値１
                    exEventConditionData.MonitoringData1.WordValue
                        = triggerValue1TextBox.IntValue;
                    // ビット値比較条件
                    exEventConditionData.MonitoringData1.BitValueType =
                        (BitValueType)(sbyte)triggerValue1ComboBox.IntValue;
                    // メッセージコメント１
                    exEventConditionData.MonitoringData1.Comment = comment1TextBox.StringValue;
                    // デバイスデータ１
                    exEventConditionData.MonitoringData1.DeviceData = GetDeviceData(ExEventConditionType.Monitoring1);

                    // 判定条件２
                    exEventConditionData.MonitoringData2.CompareConditionType
                        = (CompareConditionType)(sbyte)condition2ComboBox.IntValue;
                    // ワード値２
                    exEventConditionData.MonitoringData2.WordValue
                        = triggerValue2TextBox.IntValue;
                    // ビット値比較条件２
                    exEventConditionData.MonitoringData2.BitValueType =
                        (BitValueType)(sbyte)triggerValue2ComboBox.IntValue;
                    // メッセージコメント２
                    exEventConditionData.MonitoringData2.Comment = comment2TextBox.StringValue;
                    // デバイスデータ２
                    exEventConditionData.MonitoringData2.DeviceData = GetDeviceData(ExEventConditionType.Monitoring2);

                    // 現在値一覧データ
                    exEventConditionData.CurrentValueDataArray = this._exEventConditionData.CurrentValueDataArray;

                    // Replaced before CheckConsistency because that method reads the monitoring
                    // values and the current value rows from this field rather than from the
                    // controls.
                    this._exEventConditionData = exEventConditionData;
                    if (!CheckConsistency()) {
                        e.Cancel = true;
                    }
                    else {
                        try {
                            // Commits the change scope opened in Load. An AppException is shown
                            // with this form's codes and the dialog stays open for another
                            // attempt.
                            manager.Commit();
                        }
                        catch (AppException ex) {
                            ex.ShowMessageBox(CLASS_CODE, (ushort) DataManagerCheckResult.ErrorNo.DataError);
                            e.Cancel = true;
                        }
                    }

                }
            
            }
            else {
                
                // キャンセルボタンクリック
                if (isChanged) {
                    // Asks before discarding edits. Any answer other than OK keeps the dialog open
                    // without rolling back; OK rolls the change scope back and lets the dialog
                    // close.
                    CtrlError error = new CtrlError(GuiIconIdType.Question, CLASS_CODE, (ushort) DataManagerCheckResult.ErrorNo.DataError,
                                                    Properties.Resources.DialogCancelConfirmMessage);
                    if (error.ShowMessageBox() != DialogResult.OK) {
                        e.Cancel = true;
                    }
                    else {
                        DataManager manager = DataManager.GetInstance();
                        manager.Rollback();
                    }
                }
                else {
                    // With no edits, the change scope is rolled back without asking.
                    DataManager manager = DataManager.GetInstance();
                    manager.Rollback();
                }
            }
        }
        #endregion

        #region 再描画処理
        /// <summary>
        /// チェック処理（ヌルチェック）
        /// </summary>
        /// <returns>
        /// true：OK
        /// false：NG
        /// </returns>
        private bool CheckRequired()
        {
            // Top-field problems are collected and shown together in one message, while grid
            // problems below stop at the first bad row and move the cursor to the offending cell.
            List<AppError> errorList = new List<AppError>();

            // イベント名称の必須チェック
            if (eventNameTextBox.Enabled && String.IsNullOrEmpty(eventNameTextBox.Text))
            {
                errorList.Add(new DataRequiredError(CLASS_CODE, (ushort)DataManagerCheckResult.ErrorNo.DataError, eventNameTextBox.ItemName));
            }
            
            // 条件１の必須チェック
            
            // 条件１ デバイス の必須チェック
            if (deviceHead1TextBox.Enabled && String.IsNullOrEmpty(deviceHead1TextBox.Text))
            {
                // Device text is required only while the box is enabled; the text is checked as
                // typed, not through StringValue.
                errorList.Add(new DataRequiredError(CLASS_CODE, (ushort)DataManagerCheckResult.ErrorNo.DataError, deviceHead1TextBox.ItemName));
            }
            // 条件１ データ型 の必須チェック
            if (dataType1ComboBox.Visible && dataType1ComboBox.Enabled && (sbyte)dataType1ComboBox.IntValue == (sbyte)DataType.None) {
                errorList.Add(new DataRequiredComboBoxError (CLASS_CODE, (ushort)DataManagerCheckResult.ErrorNo.DataError, dataType1ComboBox.ItemName));
            }

            // 条件１ 判定条件 の必須チェック
            if (condition1ComboBox.Visible && condition1ComboBox.Enabled && (sbyte)condition1ComboBox.IntValue == (sbyte)CompareConditionType.None) {
                errorList.Add(new DataRequiredComboBoxError (CLASS_CODE, (ushort)DataManagerCheckResult.ErrorNo.DataError, condition1ComboBox.ItemName));
            }

            // 条件１ ワード値 の必須チェック
            if (triggerValue1ComboBox.Visible && triggerValue1ComboBox.Enabled && (sbyte)triggerValue1ComboBox.IntValue == (sbyte)BitValueType.None) {
                // The ON and OFF combo is checked only when it is visible and enabled, which
                // RedrawControls allows only for a Bit data type with an Equal or NotEqual
                // condition; otherwise the numeric trigger box is in use and has its own range
                // check.
                errorList.Add(new DataRequiredComboBoxError (CLASS_CODE, (ushort)DataManagerCheckResult.ErrorNo.DataError, triggerValue1ComboBox.ItemName));
            }

            // 条件２の必須チェック
            
            // 条件２ デバイス の必須チェック
            if (deviceHead2TextBox.Enabled && String.IsNullOrEmpty(deviceHead2TextBox.Text)) {
                // Same required checks for the second monitored device, added to the same list so
                // both devices are reported in one message.
                errorList.Add(new DataRequiredError(CLASS_CODE, (ushort)DataManagerCheckResult.ErrorNo.DataError, deviceHead2TextBox.ItemName));
            }
            // 条件２ データ型 の必須チェック
            if ( dataType2ComboBox.Visible && dataType2ComboBox.Enabled && (sbyte)dataType2ComboBox.IntValue == (sbyte)DataType.None) {
                errorList.Add(new DataRequiredComboBoxError (CLASS_CODE, (ushort)DataManagerCheckResult.ErrorNo.DataError, dataType2ComboBox.ItemName));
            }

            // 条件２ 判定条件 の必須チェック
            if (condition2ComboBox.Visible && condition2ComboBox.Enabled && (sbyte)condition2ComboBox.IntValue == (sbyte)CompareConditionType.None) {
                errorList.Add(new DataRequiredComboBoxError (CLASS_CODE, (ushort)DataManagerCheckResult.ErrorNo.DataError, condition2ComboBox.ItemName));
            }

            // 条件２ ワード値 の必須チェック
            if (triggerValue2ComboBox.Visible && triggerValue2ComboBox.Enabled && (sbyte)triggerValue2ComboBox.IntValue == (sbyte)BitValueType.None) {
                errorList.Add(new DataRequiredComboBoxError (CLASS_CODE, (ushort)DataManagerCheckResult.ErrorNo.DataError, triggerValue2ComboBox.ItemName));
            }

            // エラー
            AppCheckResult check = new AppCheckResult(errorList);
            // Grid rows are checked only once the top fields pass.
            if (check.IsError) {
                check.ShowMessageBox(CLASS_CODE, (ushort)DataManagerCheckResult.ErrorNo.DataError);
                return false;
            }

            // 現在値一覧
            for (int index = 0; index < this._exEventConditionData.CurrentValueDataArray.Length; index++) {
                // 編集行
                int row = index + currentValueGrid.Rows.Fixed;
                // データ
                ExEventConditionCurrentValueData data = this._exEventConditionData.CurrentValueDataArray[index];
                // Only slots holding data are checked; a null slot is an empty row and may stay
                // empty. The grid cell, not the stored data, is read, so the check sees what the
                // user sees.
                if (data != null) {
                    // 有効な場合
                    // デバイス1
                    if (string.IsNullOrEmpty((String)currentValueGrid[row, (int)GridColType.DevcieStart])) {
                        // The item name shows the grid's item name, the one-based row number with
                        // two digits and the column caption; for index 2 the bracket reads 03
                        // followed by the start device caption.
                        string itemName = string.Format("{0}[{1:d2}:{2}]", currentValueGrid.ItemName, index + 1, Properties.Resources.ExEventCurrentValueGridColDeviceStartText);
                        string errorMessage = string.Format(Properties.Resources.ExEventCurrentValueGridDataRequiredErrorDeviceStartFormat, itemName);
                        CtrlError error = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, (ushort)DataManagerCheckResult.ErrorNo.DataError,
                                                        errorMessage);
                        // The cursor moves to the offending cell before the message, so the user
                        // lands on it after closing the box.
                        this.currentValueGrid.Focus();
                        this.currentValueGrid.Col = (int)GridColType.DevcieStart;
                        this.currentValueGrid.Row = row;
                        error.ShowMessageBox();
                        return false;
                    }
                    // データ型
                    if (currentValueGrid[row, (int)GridColType.DataType] == null ||
                        (DataType)currentValueGrid[row, (int)GridColType.DataType] == DataType.None) {
                        // A DataType cell that is empty or holds None fails, even when a device
                        // has been entered.
                        string itemName = string.Format("{0}[{1:d2}:{2}]", currentValueGrid.ItemName, index + 1, Properties.Resources.ExEventCurrentValueGridColDataTypeText);
                        string errorMessage = string.Format(Properties.Resources.ExEventCurrentValueGridDataRequiredErrorDataTypeFormat, itemName);
                        CtrlError error = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, (ushort)DataManagerCheckResult.ErrorNo.DataError,
                                                        errorMessage);
                        this.currentValueGrid.Focus();
                        this.currentValueGrid.Col = (int)GridColType.DataType;
                        this.currentValueGrid.Row = row;
                        error.ShowMessageBox();
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 入力値整合性チェック
        /// </summary>
        /// <returns></returns>
        private bool CheckConsistency()
        {

            // 監視値
            ExEventConditionMonitoringData monitoringData1= this._exEventConditionData.MonitoringData1;
            // ValueChanged compares against no trigger value, so the range check is skipped for
            // it.
            if (monitoringData1.CompareConditionType != CompareConditionType.ValueChanged) {
                /* 値の変化以外 */
                switch (monitoringData1.DeviceData.DataType) {
                // Bit conditions use the ON and OFF combo, whose value needs no range check.
                case DataType.Bit:
                    // 不要
                    break;
                case DataType.Int:
                    // The trigger text box accepts -99999 to 999999, so the narrower range of the
                    // chosen type is enforced here: for Int, 40000 fails while -32768 and 32767
                    // pass.
                    if (monitoringData1.WordValue < -32768 ||
                        monitoringData1.WordValue > 32767
                    ) {
                        string message = string.Format(
                            Properties.Resources.NumberCheckErrorMessageFormat,
                            -32768,
                            32767
                        );
                        CtrlError error = new CtrlError(
                            GuiIconIdType.Warning,
                            CLASS_CODE, (ushort)DataManagerCheckResult.ErrorNo.DataError,
                            message);
                        error.ShowMessageBox();
                        triggerValue1TextBox.Focus();
                        return false;
                    }
                    break;
                // Word values are unsigned: -1 or 70000 fails, 0 and 65535 pass.
                case DataType.Word:
                    if (monitoringData1.WordValue < 0 ||
                        monitoringData1.WordValue > 65535
                    ) {
                        string message = string.Format(
                            Properties.Resources.NumberCheckErrorMessageFormat,
                            0,
                            65535
                        );
                        CtrlError error = new CtrlError(
                            GuiIconIdType.Warning,
                            CLASS_CODE, (ushort)DataManagerCheckResult.ErrorNo.DataError,
                            message);
                        error.ShowMessageBox();
                        triggerValue1TextBox.Focus();
                        return false;
                    }
                    break;
                }
            }
            // 監視値２
            ExEventConditionMonitoringData monitoringData2= this._exEventConditionData.MonitoringData2;
            // Same checks for the second monitored device, focusing its trigger box on failure.
            if (monitoringData2.CompareConditionType != CompareConditionType.ValueChanged) {
                /* 値の変化以外 */
                switch (monitoringData2.DeviceData.DataType) {
                case DataType.Bit:
                    // 不要
                    break;
                case DataType.Int:
                    if (monitoringData2.WordValue < -32768 ||
                        monitoringData2.WordValue > 32767
                    ) {
                        string message = string.Format(
                            Properties.Resources.NumberCheckErrorMessageFormat,
                            -32768,
                            32767
                        );
                        CtrlError error = new CtrlError(
                            GuiIconIdType.Warning,
                            CLASS_CODE, (ushort)DataManagerCheckResult.ErrorNo.DataError,
                            message);
                        error.ShowMessageBox();
                        triggerValue2TextBox.Focus();
                        return false;
                    }
                    break;
                case DataType.Word:
                    if (monitoringData2.WordValue < 0 ||
                        monitoringData2.WordValue > 65535
                    ) {
                        string message = string.Format(
                            Properties.Resources.NumberCheckErrorMessageFormat,
                            0,
                            65535
                        );
                        CtrlError error = new CtrlError(
                            GuiIconIdType.Warning,
                            CLASS_CODE, (ushort)DataManagerCheckResult.ErrorNo.DataError,
                            message);
                        error.ShowMessageBox();
                        triggerValue2TextBox.Focus();
                        return false;
                    }
                    break;
                }
            }
            // 現在値
            for (int index = 0; index < 10; index++) {
                // データ
                ExEventConditionCurrentValueData data = this._exEventConditionData.CurrentValueDataArray[index];
                // Each filled slot of the ten is checked. The point count from the data type and
                // size gives the span that must fit from the start device, so a start device that
                // was valid on its own can still fail here when the span runs past the device
                // range, for example with a large String size.
                if (data != null) {
                    DeviceData deviceData = data.DeviceData;
                    int deviceDataPoints = DataManager.GetDeviceDataPoints(
                                deviceData.DataType,
                                deviceData.ISize);
                    // デバイス１ の 最終を計算
                    ExDeviceInfo exDeviceInfo;
                    AppCheckResult result = GalleRex.QD81DL96.HSDLUtil.Data.Common.
                        DataManager.CheckExDevice(
                                    deviceData.StrDeviceStart,
                                    deviceDataPoints,
                                    ExEventDeviceType.Monitoring,
                                    out exDeviceInfo);
                    if (result.IsError) {
                        // エラー
                        string message = string.Format(
                            Properties.Resources.ExEventConditionCurrentValueDeviceEndErrorMessageFormat,
                            index + 1
                        );
                        CtrlError error = new CtrlError(
                            GuiIconIdType.Warning,
                            CLASS_CODE, (ushort)DataManagerCheckResult.ErrorNo.DataError,
                            message);
                        // Only the row number is reported; the cursor stays where it is.
                        error.ShowMessageBox();
                        // フォーカス移動しない
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// データ値変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataChanged(object sender, EventArgs e)
        {
            // Wired to the text, selection and grid edit events. For the grid as sender no branch
            // in RedrawControls matches, so only isChanged is set.
            RedrawControls(sender);
            isChanged = true;
        }
        
        /// <summary>
        /// コントロール再描画
        /// </summary>
        /// <param name="sender"></param>
        private void RedrawControls(object sender) {
            // A null sender refreshes device 1, data type 1, device 2 and data type 2 in that
            // order, each of which recurses into its own data type and condition branches, then
            // refreshes the grid buttons; the sender checks below then find no match.
            if (sender == null) {
                // 初期
                RedrawControls(deviceHead1TextBox);
                RedrawControls(dataType1ComboBox);
                RedrawControls(deviceHead2TextBox);
                RedrawControls(dataType2ComboBox);
                RedrawButtons();
            }
            if (sender == deviceHead1TextBox) {
                string deviceText = deviceHead1TextBox.Text;
                DeviceType deviceType = DataManager.GetDeviceType(deviceText);
                // When the text is not a recognised device, the numeric trigger box is shown and
                // the data type list is left unchanged.
                if (deviceType == DeviceType.None) {
                    triggerValue1TextBox.Visible = true;
                    triggerValue1ComboBox.Visible = false;
                }
                else {
                    DataType dataType = (DataType)(sbyte)dataType1ComboBox.IntValue;

                    // The type is forced only when the device kind changes: moving to a word
                    // device restores the last non-Bit type, moving to a bit device forces Bit,
                    // and staying within the same kind keeps the combo's current choice.
                    if (deviceType == DeviceType.Word && this.deviceTypeBk1 != DeviceType.Word) {
                        this.deviceTypeBk1 = deviceType;
                        dataType = this.dataTypeBk1;
                    }
                    if (deviceType == DeviceType.Bit && this.deviceTypeBk1 != DeviceType.Bit) {
                        this.deviceTypeBk1 = deviceType;
                        dataType = DataType.Bit;
                    }
                    // The device's allowed types are trimmed by removing the double-word, real and
                    // string types, so the combo can only hold types the monitored devices
                    // support.
                    SortedList<int, string> map = DataManager.GetDataTypeMap(deviceText);
                    map.Remove((int)DataType.DInt);
                    map.Remove((int)DataType.DWord);
                    map.Remove((int)DataType.Real);
                    map.Remove((int)DataType.DReal);
                    map.Remove((int)DataType.DReal);
                    map.Remove((int)DataType.String);
                    map.Remove((int)DataType.String);
                    map.Remove((int)DataType.String);
                    dataType1ComboBox.DataMap = map;

                    // Keeps the chosen type if the device allows it, otherwise falls back to the
                    // second key in sorted order. With fewer than two keys the combo value is left
                    // as it is.
                    if (map.ContainsKey((sbyte)dataType)) {
                        dataType1ComboBox.IntValue = (sbyte)dataType;
                    }
                    else if (map.Keys.Count > 1) {
                        dataType1ComboBox.IntValue = map.Keys[1];
                    }
                    // Recursing into the data type branch rebuilds the condition list and trigger
                    // controls for the type just chosen.
                    RedrawControls(dataType1ComboBox);
                }
                // The end device is recomputed for a single element of the chosen type and written
                // to the read-only end box.
                int points = Data.Common.DataManager.GetDeviceDataPoints((DataType)(sbyte)dataType1ComboBox.IntValue, 1);
                deviceLast1TextBox.Text = Data.Common.DataManager.GetExDeviceEnd(deviceHead1TextBox.StringValue, points, ExEventDeviceType.Monitoring);
            }
            if (sender == dataType1ComboBox) {
                // While loading, the backup keeps the value read from the data instead of whatever
                // passes through the combo as the controls are filled. None and Bit are never
                // stored, so the backup always holds a word type.
                if (this.isLoaded) {
                    if (dataType1ComboBox.IntValue != (sbyte)DataType.None &&
                        dataType1ComboBox.IntValue != (sbyte)DataType.Bit
                    ) {
                        this.dataTypeBk1 = (DataType)(sbyte)dataType1ComboBox.IntValue;
                    }
                }
                // The current condition is saved so it can be reselected after the list is
                // replaced. A condition not in the new list becomes Equal: GreaterThan becomes
                // Equal when the type changes to Bit.
                int comBok = condition1ComboBox.IntValue;
                if ((sbyte)dataType1ComboBox.IntValue == (sbyte)DataType.Bit) {
                    SortedList<int, string> comMap = new SortedList<int, string>();
                    comMap.Add((sbyte)CompareConditionType.None             ,Properties.Resources.CompareConditionTypeNoneText            );
                    comMap.Add((sbyte)CompareConditionType.Equal            ,Properties.Resources.CompareConditionTypeEqualText           );
                    comMap.Add((sbyte)CompareConditionType.NotEqual         ,Properties.Resources.CompareConditionTypeNotEqualText        );
                    condition1ComboBox.DataMap = comMap;
                    if (comMap.ContainsKey(comBok)) {
                        condition1ComboBox.IntValue = comBok;
                    }
                    else {
                        condition1ComboBox.IntValue = (int)CompareConditionType.Equal;
                    }
                    // Recursing into the condition branch updates which trigger input is enabled
                    // for the reselected condition.
                    RedrawControls(condition1ComboBox);
                    // Bit uses the ON and OFF combo instead of the numeric box.
                    triggerValue1TextBox.Visible = false;
                    triggerValue1ComboBox.Visible = true;
                }
                else {
                    SortedList<int, string> comMap = new SortedList<int, string>();
                    comMap.Add((sbyte)CompareConditionType.None             ,Properties.Resources.CompareConditionTypeNoneText            );
                    comMap.Add((sbyte)CompareConditionType.Equal            ,Properties.Resources.CompareConditionTypeEqualText           );
                    comMap.Add((sbyte)CompareConditionType.NotEqual         ,Properties.Resources.CompareConditionTypeNotEqualText        );
                    comMap.Add((sbyte)CompareConditionType.GreaterThanOrEqual    , Properties.Resources.CompareConditionTypeGreaterThanOrEqualText);
                    comMap.Add((sbyte)CompareConditionType.GreaterThan, Properties.Resources.CompareConditionTypeGreaterThanText);
                    comMap.Add((sbyte)CompareConditionType.LessThanOrEqual    , Properties.Resources.CompareConditionTypeLessThanOrEqualText   );
                    comMap.Add((sbyte)CompareConditionType.LessThan, Properties.Resources.CompareConditionTypeLessThanText);
                    comMap.Add((sbyte)CompareConditionType.ValueChanged     ,Properties.Resources.CompareConditionTypeValueChangedText    );
                    condition1ComboBox.DataMap = comMap;
                    if (comMap.ContainsKey(comBok)) {
                        condition1ComboBox.IntValue = comBok;
                    } else {
                        condition1ComboBox.IntValue = (int)CompareConditionType.Equal;
                    }
                    RedrawControls(condition1ComboBox);
                    // Other types use the numeric box and hide the ON and OFF combo.
                    triggerValue1TextBox.Visible = true;
                    triggerValue1ComboBox.Visible = false;
                }
            }
            if (sender == condition1ComboBox) {

                // The numeric trigger is enabled for the six comparisons; None and ValueChanged
                // disable it.
                switch ((CompareConditionType) (sbyte)condition1ComboBox.IntValue) {
                case CompareConditionType.Equal:
                case CompareConditionType.NotEqual:
                case CompareConditionType.GreaterThanOrEqual:
                case CompareConditionType.GreaterThan:
                case CompareConditionType.LessThanOrEqual:
                case CompareConditionType.LessThan:
                    triggerValue1TextBox.Enabled = true;
                    break;
                default:
                    triggerValue1TextBox.Enabled = false;
                    break;
                }
                // The ON and OFF trigger is enabled only for Equal and NotEqual, the only non-None
                // choices in the Bit list.
                switch ((CompareConditionType) (sbyte)condition1ComboBox.IntValue) {
                case CompareConditionType.Equal:
                case CompareConditionType.NotEqual:
                    triggerValue1ComboBox.Enabled = true;
                    break;
                default:
                    triggerValue1ComboBox.Enabled = false;
                    break;
                }
            }
            // Same steps as device 1, using the second set of controls, deviceTypeBk2 and
            // dataTypeBk2.
            if (sender == deviceHead2TextBox) {
                string deviceText = deviceHead2TextBox.Text;
                DeviceType deviceType = DataManager.GetDeviceType(deviceText);
                if (deviceType == DeviceType.None) {
                    triggerValue2TextBox.Visible = true;
                    triggerValue2ComboBox.Visible = false;
                }
                else {
                    DataType dataType = (DataType)(sbyte)dataType2ComboBox.IntValue;

                    if (deviceType == DeviceType.Word && this.deviceTypeBk2 != DeviceType.Word) {
                        this.deviceTypeBk2 = deviceType;
                        dataType = this.dataTypeBk2;
                    }

                    if (deviceType == DeviceType.Bit && this.deviceTypeBk2 != DeviceType.Bit) {
                        this.deviceTypeBk2 = deviceType;
                        dataType = DataType.Bit;
                    }
                    SortedList<int, string> map = DataManager.GetDataTypeMap(deviceText);
                    map.Remove((int)DataType.DInt);
                    map.Remove((int)DataType.DWord);
                    map.Remove((int)DataType.Real);
                    map.Remove((int)DataType.DReal);
                    map.Remove((int)DataType.DReal);
                    map.Remove((int)DataType.String);
                    map.Remove((int)DataType.String);
                    map.Remove((int)DataType.String);
                    dataType2ComboBox.DataMap = map;
                    if (map.ContainsKey((sbyte)dataType)) {
                        dataType2ComboBox.IntValue = (sbyte)dataType;
                    }
                    else if (map.Keys.Count > 1) {
                        dataType2ComboBox.IntValue = map.Keys[1];
                    }
                    RedrawControls(dataType2ComboBox);
                }
                int points = Data.Common.DataManager.GetDeviceDataPoints((DataType)(sbyte)dataType2ComboBox.IntValue, 1);
                deviceLast2TextBox.Text = Data.Common.DataManager.GetExDeviceEnd(deviceHead2TextBox.StringValue, points, ExEventDeviceType.Monitoring);
            }
            // Same as the data type 1 branch, for the second device.
            if (sender == dataType2ComboBox) {
                if (this.isLoaded) {
                    if (dataType2ComboBox.IntValue != (sbyte)DataType.None &&
                        dataType2ComboBox.IntValue != (sbyte)DataType.Bit
                    ) {
                        this.dataTypeBk2 = (DataType)(sbyte)dataType2ComboBox.IntValue;
                    }
                }
                int comBok = condition2ComboBox.IntValue;
                if ((sbyte)dataType2ComboBox.IntValue == (sbyte)DataType.Bit) {
                    SortedList<int, string> comMap = new SortedList<int, string>();
                    comMap.Add((sbyte)CompareConditionType.None             ,Properties.Resources.CompareConditionTypeNoneText            );
                    comMap.Add((sbyte)CompareConditionType.Equal            ,Properties.Resources.CompareConditionTypeEqualText           );
                    comMap.Add((sbyte)CompareConditionType.NotEqual         ,Properties.Resources.CompareConditionTypeNotEqualText        );
                    condition2ComboBox.DataMap = comMap;
                    if (comMap.ContainsKey(comBok)) {
                        condition2ComboBox.IntValue = comBok;
                    } else {
                        condition2ComboBox.IntValue = (int)CompareConditionType.Equal;
                    }
                    RedrawControls(condition2ComboBox);
                    triggerValue2TextBox.Visible = false;
                    triggerValue2ComboBox.Visible = true;
                }
                else {
                    SortedList<int, string> comMap = new SortedList<int, string>();
                    comMap.Add((sbyte)CompareConditionType.None             ,Properties.Resources.CompareConditionTypeNoneText            );
                    comMap.Add((sbyte)CompareConditionType.Equal            ,Properties.Resources.CompareConditionTypeEqualText           );
                    comMap.Add((sbyte)CompareConditionType.NotEqual         ,Properties.Resources.CompareConditionTypeNotEqualText        );
                    comMap.Add((sbyte)CompareConditionType.GreaterThanOrEqual    , Properties.Resources.CompareConditionTypeGreaterThanOrEqualText);
                    comMap.Add((sbyte)CompareConditionType.GreaterThan, Properties.Resources.CompareConditionTypeGreaterThanText);
                    comMap.Add((sbyte)CompareConditionType.LessThanOrEqual    , Properties.Resources.CompareConditionTypeLessThanOrEqualText   );
                    comMap.Add((sbyte)CompareConditionType.LessThan, Properties.Resources.CompareConditionTypeLessThanText);
                    comMap.Add((sbyte)CompareConditionType.ValueChanged     ,Properties.Resources.CompareConditionTypeValueChangedText    );
                    condition2ComboBox.DataMap = comMap;
                    if (comMap.ContainsKey(comBok)) {
                        condition2ComboBox.IntValue = comBok;
                    } else {
                        condition2ComboBox.IntValue = (int)CompareConditionType.Equal;
                    }
                    RedrawControls(condition2ComboBox);
                    triggerValue2TextBox.Visible = true;
                    triggerValue2ComboBox.Visible = false;
                }
            }
            if (sender == condition2ComboBox) {
                switch ((CompareConditionType) (sbyte)condition2ComboBox.IntValue) {
                case CompareConditionType.Equal:
                case CompareConditionType.NotEqual:
                case CompareConditionType.GreaterThanOrEqual:
                case CompareConditionType.GreaterThan:
                case CompareConditionType.LessThanOrEqual:
                case CompareConditionType.LessThan:
                    triggerValue2TextBox.Enabled = true;
                    break;
                default:
                    triggerValue2TextBox.Enabled = false;
                    break;
                }
                switch ((CompareConditionType) (sbyte)condition2ComboBox.IntValue) {
                case CompareConditionType.Equal:
                case CompareConditionType.NotEqual:
                    triggerValue2ComboBox.Enabled = true;
                    break;
                default:
                    triggerValue2ComboBox.Enabled = false;
                    break;
                }
            }
            // Runs for every sender, including each recursive call, recomputing the end device for
            // the device whose head box or data type combo raised the call.
            RedrawLabels(sender);
        }

        /// <summary>
        /// ラベル描画
        /// </summary>
        /// <param name="sender"></param>
        private void RedrawLabels(object sender)
        {
            // The end device depends on both the start text and the data type, so either sender
            // triggers the recomputation.
            if (sender == deviceHead1TextBox || sender == dataType1ComboBox) {
                int points = Data.Common.DataManager.GetDeviceDataPoints((DataType)(sbyte)dataType1ComboBox.IntValue, 1);
                deviceLast1TextBox.Text = Data.Common.DataManager.GetExDeviceEnd(deviceHead1TextBox.StringValue, points, ExEventDeviceType.Monitoring);
            }
            if (sender == deviceHead2TextBox || sender == dataType2ComboBox) {
                int points = Data.Common.DataManager.GetDeviceDataPoints((DataType)(sbyte)dataType2ComboBox.IntValue, 1);
                deviceLast2TextBox.Text = Data.Common.DataManager.GetExDeviceEnd(deviceHead2TextBox.StringValue, points, ExEventDeviceType.Monitoring);
            }
        }

        /// <summary>
        /// ボタン再描画
        /// </summary>
        private void RedrawButtons()
        {
            // Selected rows are grid rows; subtracting Rows.Fixed gives array indexes. Delete
            // needs every index in 0 to 9, Up in 1 to 9 so index-1 exists, Down in 0 to 8 so
            // index+1 exists. Selecting grid rows 2 and 3, which are indexes 0 and 1, enables
            // Delete and Down but not Up.
            List<int> selectedRows = currentValueGrid.SelectedRows;
            deleteButton.Enabled = selectedRows.Count > 0 &&
                                   !selectedRows.Exists(row =>
                                   (row - currentValueGrid.Rows.Fixed < 0 ||
                                    row - currentValueGrid.Rows.Fixed >= 10));
            upButton.Enabled = selectedRows.Count > 0 &&
                               !selectedRows.Exists(row =>
                               (row - currentValueGrid.Rows.Fixed < 1 ||
                                row - currentValueGrid.Rows.Fixed >= 10));
            downButton.Enabled = selectedRows.Count > 0 &&
                                 !selectedRows.Exists(row =>
                                 (row - currentValueGrid.Rows.Fixed < 0 ||
                                  row - currentValueGrid.Rows.Fixed >= 9));
        }
        
        /// <summary>
        /// デバイスデータ再描画
        /// </summary>
        /// <param name="exEventConditionType"></param>
        /// <param name="deviceData"></param>
        private void RedrawDeviceData(ExEventConditionType exEventConditionType, DeviceData deviceData) {
            // Sets the device text and data type of one monitored device without touching its
            // condition controls, which Load fills afterwards.
            switch (exEventConditionType) {
            case ExEventConditionType.Monitoring1:
                deviceHead1TextBox.StringValue = deviceData.StrDeviceStart;
                dataType1ComboBox.IntValue = (sbyte)deviceData.DataType;
                RedrawLabels(deviceHead1TextBox);
                break;
            case ExEventConditionType.Monitoring2:
                deviceHead2TextBox.StringValue = deviceData.StrDeviceStart;
                dataType2ComboBox.IntValue = (sbyte)deviceData.DataType;
                RedrawLabels(deviceHead1TextBox);
                break;
            }
            RedrawButtons();
        }

        /// <summary>
        /// デバイスデータ取得
        /// </summary>
        /// <param name="exEventConditionType"></param>
        /// <returns></returns>
        private DeviceData GetDeviceData(ExEventConditionType exEventConditionType) {
            // Builds a new DeviceData from the device text and the data type combo; any other
            // fields keep the values a new DeviceData starts with.
            DeviceData ret = new DeviceData();
            switch (exEventConditionType) {
            case ExEventConditionType.Monitoring1:
                ret.StrDeviceStart = deviceHead1TextBox.StringValue;
                ret.DataType = (DataType)(sbyte)dataType1ComboBox.IntValue;
                break;
            case ExEventConditionType.Monitoring2:
                ret.StrDeviceStart = deviceHead2TextBox.StringValue;
                ret.DataType = (DataType)(sbyte)dataType2ComboBox.IntValue;
                break;
            }
            return ret;
        }
        #endregion

        #region 現在値一覧グリッド
        /// <summary>
        /// 現在値一覧常時イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void currentValueGrid_CellChanged(object sender, C1.Win.C1FlexGrid.RowColEventArgs e) {
            // Events raised before load or by RedrawGrid's own writes are ignored, and header rows
            // give a negative index and are ignored as well.
            if (!this.isLoaded) {
                return;
            }
            if (isGridLocked) {
                return;
            }
            int row = e.Row;
            int col = e.Col;
            int index = row - currentValueGrid.Rows.Fixed;
            if (index < 0) {
                return;
            }
    
            // デバイス、データ型がから
            if (string.IsNullOrEmpty((String) currentValueGrid[row, (int)GridColType.DevcieStart]) &&
                (currentValueGrid[row, (int)GridColType.DataType] == null ||
                 (DataType)currentValueGrid[row, (int)GridColType.DataType] == DataType.None)
            ) {
                // データ削除
                this._exEventConditionData.CurrentValueDataArray[index] = null;
                // A row with neither a device nor a type counts as empty: its slot is set to null
                // and the row is redrawn blank.
                RedrawGrid();
                return;
            }
            ExEventConditionCurrentValueData data
                = this._exEventConditionData.CurrentValueDataArray[index];
            // Editing an empty row creates its data on the first change; it is stored back into
            // the array at the end.
            if (data == null) {
                data = new ExEventConditionCurrentValueData();
            }
            
            DeviceData deviceData = data.DeviceData;
            switch ((GridColType)col) {
            case GridColType.DevcieStart:
                // Device text is stored upper case. If the row has no type yet, the second key of
                // the device's type map becomes its type.
                deviceData.StrDeviceStart = ((string) currentValueGrid[row, (int)GridColType.DevcieStart]).ToUpper();
                DataType newDataType = (DataType)currentValueGrid[row, (int)GridColType.DataType];
                SortedList<int, string> dataTypeMap = DataManager.GetDataTypeMap(deviceData.StrDeviceStart);
                if (newDataType == DataType.None &&
                    dataTypeMap.Keys.Count > 1) {
                    newDataType = (DataType)(sbyte)dataTypeMap.Keys[1];
                }
                deviceData.DataType = newDataType;
                break;
            case GridColType.DataType:
                deviceData.DataType = (DataType)currentValueGrid[row, (int)GridColType.DataType];
                bool canChange = false;
                // A new type resets the CSV and binary output settings to the defaults for that
                // type and writes the resulting output type text into the cell.
                if (deviceData.DataType != this.dataTypeBkArray[index]) {
                    // データ型が変わった場合、データ型１バイトをシステムのデフォルトに戻す
                    OutputTypeData outputTypeData = deviceData.OutputTypeData;
                    Data.Common.DataManager.SetNumberCsvOutputTypeInit(outputTypeData, deviceData.DataType);
                    Data.Common.DataManager.SetNumberBinaryOutputTypeInit(outputTypeData, canChange, deviceData.DataType);
                    // The file type of the edited setting is needed to format the output type
                    // text.
                    FileTypeData FileTypeData = Data.Common.DataManager.GetFileTypeData(this._settingType, this._settingIndex);
                    currentValueGrid[row, (int)GridColType.OutputType] = Data.Common.DataManager.GetOutputTypeData(
                        deviceData.DataType,
                        outputTypeData,
                        FileTypeData);
                }
    
                // The backup is updated after every DataType edit, so the next change compares
                // against this value.
                this.dataTypeBkArray[index] = (DataType)currentValueGrid[row, (int)GridColType.DataType];
                break;
            case GridColType.Size:
                // A cleared size cell leaves the stored size unchanged.
                if (currentValueGrid[row, (int)GridColType.Size] != null) {
                    deviceData.ISize = (int)currentValueGrid[row, (int)GridColType.Size];
                }
                break;
            }
            // 編集結果を戻す
            this._exEventConditionData.CurrentValueDataArray[index]
                = data;
            // The redraw rebuilds the derived cells, such as the end device, and the enabled
            // states from the stored data.
            RedrawGrid();
        }

        /// <summary>
        /// button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void currentValueGrid_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e) {
            // The row index is used directly; only rows holding data open a dialog.
            int index = e.Row - currentValueGrid.Rows.Fixed;

            ExEventConditionCurrentValueData data
                = this._exEventConditionData.CurrentValueDataArray[index];
            if (data == null) {
                return;
            }
            DeviceData deviceData = data.DeviceData;

            GridColType gridColType = (GridColType)e.Col;
            switch (gridColType) {
            case GridColType.OutputTypeButton:
                // Only the four numeric types have an output type dialog; String and other types
                // ignore the button.
                switch (deviceData.DataType) {
                case DataType.Int:
                case DataType.DInt:
                case DataType.Word:
                case DataType.DWord:
                    using (ExEventOutputTypeNumberForm exEventOutputTypeNumberForm = new ExEventOutputTypeNumberForm()) {
                        exEventOutputTypeNumberForm.DataType = deviceData.DataType;
                        exEventOutputTypeNumberForm.OutputTypeData = deviceData.OutputTypeData;
                        // Changes are kept only on OK: the dialog starts from the row's current
                        // output type, and its result replaces it.
                        if (exEventOutputTypeNumberForm.ShowDialog() == DialogResult.OK) {
                            isChanged = true;
                            deviceData.OutputTypeData = exEventOutputTypeNumberForm.OutputTypeData;
                            RedrawGrid();
                        }
                    }
                    break;
                default:
                    break;
                }
                break;
            default:
                break;
            }
        }

        /// <summary>
        /// 現在値一覧キーダウンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void currentValueGrid_KeyDown(object sender, KeyEventArgs e) {
            // Delete キー
            if (e.KeyCode == Keys.Delete) {
                // The Delete key clears the selected cells through DeleteData only while the
                // delete button is usable, so it follows the same row range rule as RedrawButtons.
                if (deleteButton.Visible && deleteButton.Enabled) {
                    DeleteData();
                    return;
                }
            }
            // Ctrl + C
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.C) {
                // Modifiers must equal Control exactly, so combinations with Shift or Alt fall
                // through.
                if (IsMenuCopySettingEnabled()) {
                    MenuCopySetting();
                    return;
                }
            }
            // Ctrl + V
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V) {
                if (IsMenuPasteSettingEnabled()) {
                    MenuPasteSetting();
                    return;
                }
            }
        }

        /// <summary>
        /// 現在値一覧選択変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void currentValueGrid_SelChange(object sender, EventArgs e) {
            // Button states depend only on the selection, so every selection change recalculates
            // them.
            RedrawButtons();
        }
        #endregion
        
        #region ボタンイベント
        /// <summary>
        /// データ削除ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deleteButton_Click(object sender, EventArgs e) {
            // The button removes whole rows, unlike the Delete key, which clears the selected
            // cells.
            DeleteRowData();
        }

        /// <summary>
        /// 上へボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void upButton_Click(object sender, EventArgs e) {
            // Each selected row swaps with the one above, walking the list from first to last so a
            // block moves as a whole: grid rows 3 and 4, which are indexes 1 and 2, swap 1 with 0
            // and then 2 with 1, ending at rows 2 and 3. RedrawButtons keeps Up disabled while
            // index 0 is selected, so index-1 stays in range.
            ExEventConditionCurrentValueData[] dataArray
                = this._exEventConditionData.CurrentValueDataArray;
            List<int> selectedRows = currentValueGrid.SelectedRows;
            for (int i = 0; i < selectedRows.Count; i++) {
                int index = selectedRows[i] - currentValueGrid.Rows.Fixed;
                AppUtil.Swap(ref dataArray[index], ref dataArray[index - 1]);
                // The selection shifts with the data, so the moved rows stay selected after the
                // redraw.
                selectedRows[i] = selectedRows[i] - 1;
            }
            AppManager.GetInstance().CopyDataInfo = null;
            RedrawGrid();
            isChanged = true;
            currentValueGrid.SelectedRows = selectedRows;
            RedrawButtons();
        }

        /// <summary>
        /// 下へボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void downButton_Click(object sender, EventArgs e) {
            ExEventConditionCurrentValueData[] dataArray
                = this._exEventConditionData.CurrentValueDataArray;
            List<int> selectedRows = currentValueGrid.SelectedRows;
            // Walks from the last selected row backwards so the lower rows move out of the way
            // first: grid rows 3 and 4 swap index 2 with 3, then 1 with 2.
            for (int i = selectedRows.Count - 1; i >= 0; i--) {
                int index = selectedRows[i] - currentValueGrid.Rows.Fixed;
                AppUtil.Swap(ref dataArray[index], ref dataArray[index + 1]);
                selectedRows[i] = selectedRows[i] + 1;
            }
            AppManager.GetInstance().CopyDataInfo = null;
            RedrawGrid();
            isChanged = true;
            currentValueGrid.SelectedRows = selectedRows;
            RedrawButtons();
        }
        #endregion
        #region 再描画

        /// <summary>
        /// グリッド再描画
        /// </summary>
        private void RedrawGrid()
        {
            // Does nothing before load; Load calls it once isLoaded is true.
            if (!isLoaded) return;
            // The lock makes CellChanged ignore the SetValue calls below, and the finally block
            // releases it even if a call throws.
            isGridLocked = true;
            try
            {

                // The file type data of the edited setting decides whether Bit and None rows may
                // still edit their output type.
                DataManager manager = GalleRex.QD81DL96.HSDLUtil.Data.Common.DataManager.GetInstance();
                // 出力ファイル形式情報
                FileTypeData fileTypeData = 
                    manager.SettingData.ExEventSettingDataArray[this._settingIndex]
                    .EventSettingData.FileTypeData;

                for (int index = 0; index < 10; index++)
                {
                    // Data rows start after the two fixed header rows and are numbered 01 to 10 in
                    // the first column.
                    int row = index + currentValueGrid.Rows.Fixed;
                    ExEventConditionCurrentValueData data
                        = this._exEventConditionData.CurrentValueDataArray[index];
                    // Empty slot: every cell is blanked, the type shows None, and the end device,
                    // Size and OutputType cells are disabled.
                    if (data == null)
                    {
                        // NoData
                        currentValueGrid.SetValue(row, (int)GridColType.Number      , string.Format("{0:d2}", index + 1));
                        currentValueGrid.SetValue(row, (int)GridColType.DevcieStart , "");
                        currentValueGrid.SetValue(row, (int)GridColType.DevcieEnd   , "");
                        currentValueGrid.SetCellEnabled(row, (int)GridColType.DevcieEnd, false);
                        
                        currentValueGrid.SetCellStyle(row, (int)GridColType.DataType, cellStyleDataTypeWord);
                        currentValueGrid.SetValue(row, (int)GridColType.DataType    , DataType.None);
                        currentValueGrid.SetValue(row, (int)GridColType.Size        , null);
                        currentValueGrid.SetCellEnabled(row, (int)GridColType.Size, false);
                        currentValueGrid.SetValue(row, (int)GridColType.OutputType  , "");
                        currentValueGrid.SetCellEnabled(row, (int)GridColType.OutputType, false);
                    }
                    else
                    {
                        DeviceData deviceData = data.DeviceData;

                        // デバイス情報
                        DeviceInfo deviceInfo;
                        Data.Common.DataManager.GetDeviceInfo(
                            deviceData.StrDeviceStart, out deviceInfo);

                        // No
                        currentValueGrid.SetValue(row, (int)GridColType.Number      , string.Format("{0:d2}", index + 1));
                        currentValueGrid.SetValue(row, (int)GridColType.DevcieStart , deviceData.StrDeviceStart);
                        // The end device spans the points for the type and size, so a String row
                        // uses its size here, whereas the top fields always pass 1.
                        int points = Data.Common.DataManager.GetDeviceDataPoints(deviceData.DataType, deviceData.ISize);
                        string exEndStr = Data.Common.DataManager.GetExDeviceEnd(deviceData.StrDeviceStart, points, ExEventDeviceType.Monitoring);
                        currentValueGrid.SetValue(row, (int)GridColType.DevcieEnd   , exEndStr);
                        currentValueGrid.SetCellEnabled(row, (int)GridColType.DevcieEnd, false);
                        
                        currentValueGrid.SetCellStyle(row, (int)GridColType.DataType, cellStyleDataTypeWord);
                        bool isContains = false;
                        // The stored type is checked against the style's map. A type not in it,
                        // such as Bit, is replaced in the stored data by the first non-None key of
                        // that map, so redrawing can change the data itself.
                        foreach (sbyte val in currentValueGrid.GetCellStyle(row, (int)GridColType.DataType).DataMap.Keys) {
                            if (val == (sbyte)deviceData.DataType) {
                                isContains = true;
                                break;
                            }
                        }
                        if (!isContains) {
                            foreach (sbyte val in currentValueGrid.GetCellStyle(row, (int)GridColType.DataType).DataMap.Keys) {
                                if (val != (sbyte)DataType.None) {
                                    deviceData.DataType = (DataType)val;
                                    break;
                                }
                            }
                        }
                        // Written as sbyte, matching the DataType column's data type and map keys.
                        currentValueGrid.SetValue(row, (int)GridColType.DataType    , (sbyte)deviceData.DataType);
                        // Only String rows have an editable size; other rows show an empty,
                        // disabled size cell.
                        switch (deviceData.DataType) {
                        case DataType.String:
                            currentValueGrid.SetCellEnabled(row, (int)GridColType.Size, true);
                            currentValueGrid.SetValue(row, (int)GridColType.Size        , deviceData.ISize);
                            break;
                        default:
                            currentValueGrid.SetCellEnabled(row, (int)GridColType.Size, false);
                            currentValueGrid.SetValue(row, (int)GridColType.Size, null);
                            break;
                        }
                        currentValueGrid.SetValue(row, (int)GridColType.OutputType,
                            DataManager.GetOutputTypeData(deviceData.DataType,
                                deviceData.OutputTypeData,
                                fileTypeData));
                        // The output type is editable when the form type for the data type is not
                        // None and either the type is neither None nor Bit or the file type has
                        // BCsv set; PasteSetting skips pasted output types under the same rule.
                        if (CtrlUtil.GetOutputFormType(deviceData.DataType) != OutputFormType.None &&
                            ((deviceData.DataType != DataType.None &&
                              deviceData.DataType != DataType.Bit) ||
                             fileTypeData.BCsv)
                        ) {
                            currentValueGrid.SetCellEnabled(row, (int)GridColType.OutputType, true);
                        }
                        else {
                            currentValueGrid.SetCellEnabled(row, (int)GridColType.OutputType, false);
                        }
                    }
                }
            }
            finally
            {
                isGridLocked = false;
            }
        }
        #endregion
        #region 貼り付け関連
        /// <summary>
        /// 貼り付け処理
        /// </summary>
        /// <param name="textArray">テキストの配列</param>
        /// <param name="isDataChanged">データ変更有無</param>
        /// <returns>チェック結果</returns>
        private DataManagerCheckResult PasteSetting(string[][] textArray, ref bool isDataChanged)
        {
            // These controls are never shown; they exist only for their KeyCheck and CheckText
            // rules, with the same limits as the grid's own editors.
            CustomTextBox eventNameTextBox = new CustomTextBox();
            eventNameTextBox.MaxLength = 32;
            CustomDeviceDataTextBox deviceDataTextBox = new CustomDeviceDataTextBox();
            deviceDataTextBox.ExEventDeviceType = ExEventDeviceType.Monitoring;
            deviceDataTextBox.MaxLength = 16;
            CustomIntegerTextBox sizeTextBox = new CustomIntegerTextBox();
            sizeTextBox.Min = 1;
            sizeTextBox.Max = 20;
            sizeTextBox.MaxLength = 2;
            sizeTextBox.IsRequired = true;
            CustomScaleTransformGridTextBox scaleStringTextBox = new CustomScaleTransformGridTextBox();
            scaleStringTextBox.MaxLength = 22;

            // Target cells come from the grid selection; clipboard rows and columns beyond the
            // target lists are dropped.
            FlexGridSelectedInfo selectedInfo = currentValueGrid.GetSelectedCellInfo();
            List<int> pasteRowList = selectedInfo.PasteRowList;
            List<int> pasteColList = selectedInfo.PasteColList;

            for (int pasteRowIndex = 0; pasteRowIndex < textArray.Length; pasteRowIndex++) {
                if (pasteRowIndex >= pasteRowList.Count) {
                    // 行削除無し
                    break;
                }
                // 貼り付け対象行
                int pasteRow = pasteRowList[pasteRowIndex];

                // A target row outside indexes 0 to 9 ends the paste for all remaining rows.
                int index = pasteRow - currentValueGrid.Rows.Fixed;
                if (index < 0 || index >= 10) {
                    // ヘッダ部分へ貼り付け
                    break;
                }

                for (int pasteColIndex = 0; pasteColIndex < textArray[pasteRowIndex].Length; pasteColIndex++) {
                    // データ
                    ExEventConditionCurrentValueData data
                        = this._exEventConditionData.CurrentValueDataArray[index];
                    // Each cell starts from the slot's current data, or a new object for an empty
                    // slot, and the result is written back after every accepted cell.
                    if (data == null) {
                        data = new ExEventConditionCurrentValueData();
                    }
                    DeviceData deviceData = data.DeviceData;

                    if (pasteColIndex >= pasteColList.Count) {
                        // 列削除無し
                        break;
                    }
                    // 貼り付け対象列列
                    int pasteCol = pasteColList[pasteColIndex];

                    // 貼り付けテキスト
                    string pasteStr = textArray[pasteRowIndex][pasteColIndex];

                    // Each column validates its text and then updates deviceData. A continue skips
                    // both the update and the write-back for that cell, and a validation error
                    // returns at once, leaving the cells handled before it applied.
                    switch ((GridColType) pasteCol) {
                    case GridColType.DevcieStart:
                        // デバイス1
                        if (String.IsNullOrEmpty(deviceData.StrDeviceStart) && String.IsNullOrEmpty(pasteStr)) continue;
                        {
                            // ItemName
                            string itemName = Properties.Resources.PasteSettingLoggingDataGridColDeviceStartText;
                            // MaxLength
                            int maxLength = 16;
                            // KeyCheck
                            if (!deviceDataTextBox.KeyCheck(pasteStr)) {
                                // Checks run in order: allowed characters, byte length of at most
                                // 16, then device syntax for a monitoring device. The first
                                // failure returns an error carrying the target row and column.
                                string errorText = string.Format(
                                    Properties.Resources.PasteSettingKeyCheckErrorFormat, itemName);
                                return new DataManagerCheckResult(
                                    new PasteSettingCheckError(errorText, pasteRow, pasteCol,
                                        new DataManagerErrorCode(
                                            CLASS_CODE,
                                            (ushort)DataManagerCheckResult.ErrorNo.DataError)));
                            }
                            // Length
                            if (AppUtil.GetTextBytesLength(pasteStr) > maxLength) {
                                string errorText = string.Format(
                                    Properties.Resources.PasteSettingTextMaxLengthCheckErrorFormat, itemName,
                                    maxLength);
                                return new DataManagerCheckResult(
                                    new PasteSettingCheckError(errorText, pasteRow, pasteCol,
                                        new DataManagerErrorCode(
                                            CLASS_CODE,
                                            (ushort)DataManagerCheckResult.ErrorNo.DataError)));
                            }
                            // TextCheck
                            AppCheckResult textCheck = deviceDataTextBox.CheckText(pasteStr);
                            if (textCheck.IsError) {
                                string errorText
                                    = Properties.Resources.PasteSettingDeviceDataCheckExEventCurrentValueErrorMessage;
                                return new DataManagerCheckResult(
                                    new PasteSettingCheckError(errorText, pasteRow, pasteCol,
                                        new DataManagerErrorCode(
                                            CLASS_CODE,
                                            (ushort)DataManagerCheckResult.ErrorNo.DataError)));
                            }
                            // 設定
                            deviceData.StrDeviceStart =
                                DataManager.GetDeviceText(pasteStr);
                            // The pasted device sets the type to the second key of its type map
                            // only when the row has no type yet.
                            SortedList<int, string> dataTypeMap =
                                DataManager.GetDataTypeMap(deviceData.StrDeviceStart);
                            if (deviceData.DataType == DataType.None &&
                                dataTypeMap.Keys.Count > 1) {
                                deviceData.DataType = (DataType)(sbyte)dataTypeMap.Keys[1];
                            }
                            isDataChanged = true;
                        }
                        // 存在チェックは後で
                        break;
                    case GridColType.DataType:
                        // データ型
                        if (deviceData.DataType == DataType.None && String.IsNullOrEmpty(pasteStr)) continue;
                        {
                            // ItemName
                            string itemName =
                                Properties.Resources.PasteSettingLoggingDataGridColDataTypeText;
                            // Map
                            SortedList<int, string> comboBoxMap = new SortedList<int, string>();
                            comboBoxMap.Add((sbyte)DataType.None, string.Empty);
                            comboBoxMap.Add((sbyte)DataType.Int, Properties.Resources.DataTypeIntText);
                            comboBoxMap.Add((sbyte)DataType.DInt, Properties.Resources.DataTypeDIntText);
                            comboBoxMap.Add((sbyte)DataType.Word, Properties.Resources.DataTypeWordText);
                            comboBoxMap.Add((sbyte)DataType.DWord, Properties.Resources.DataTypeDWordText);
                            comboBoxMap.Add((sbyte)DataType.String, Properties.Resources.DataTypeStringText);
                            // Pasted text must match a displayed type name exactly; an empty
                            // string matches the None entry, which clears the type.
                            int mapIndex = comboBoxMap.IndexOfValue(pasteStr);
                            if (mapIndex == -1) {
                                string errorText = string.Format(
                                    Properties.Resources.PasteSettingComboBoxCheckErrorFormat, itemName);
                                return new DataManagerCheckResult(
                                    new PasteSettingCheckError(errorText, pasteRow, pasteCol,
                                        new DataManagerErrorCode(
                                            CLASS_CODE,
                                            (ushort)DataManagerCheckResult.ErrorNo.DataError)));
                            }
                            else {
                                deviceData.DataType = (DataType)(sbyte)comboBoxMap.Keys[mapIndex];
                                isDataChanged = true;
                                // A changed type resets the CSV output settings to the defaults
                                // for the new type; the output type text is refreshed by the
                                // redraw that follows the paste.
                                if (deviceData.DataType != this.dataTypeBkArray[index]) {
                                    // データ型が変わった場合、データ型１バイトをシステムのデフォルトに戻す
                                    OutputTypeData outputTypeData = deviceData.OutputTypeData;
                                    Data.Common.DataManager.SetNumberCsvOutputTypeInit(outputTypeData, deviceData.DataType);
                                }
                                // None is not recorded as backup, so clearing a row and entering
                                // its former type again is not seen as a change.
                                if (deviceData.DataType != DataType.None) {
                                    this.dataTypeBkArray[index] = deviceData.DataType;
                                }
                            }
                        }
                        break;
                    case GridColType.Size:
                        // Size is taken only on String rows; for any other type the cell is
                        // skipped.
                        switch (deviceData.DataType) {
                        case DataType.String:
                            // データサイズ
                            {
                                // ItemName
                                string itemName = Properties.Resources.PasteSettingLoggingDataGridColSizeText;
                                // MaxLength
                                int maxLength = 2;
                                // KeyCheck
                                if (!sizeTextBox.KeyCheck(pasteStr)) {
                                    // Checks run in order: allowed characters, at most two
                                    // characters, required, then the 1 to 20 range of sizeTextBox;
                                    // a pasted 25 fails the range check.
                                    string errorText = string.Format(
                                        Properties.Resources.PasteSettingKeyCheckErrorFormat, itemName);
                                    return new DataManagerCheckResult(
                                        new PasteSettingCheckError(errorText, pasteRow, pasteCol,
                                            new DataManagerErrorCode(
                                                CLASS_CODE,
                                                (ushort)DataManagerCheckResult.ErrorNo.DataError)));
                                }
                                // Length
                                if (AppUtil.GetTextBytesLength(pasteStr) > maxLength) {
                                    string errorText = string.Format(
                                        Properties.Resources.PasteSettingTextMaxLengthCheckErrorFormat, itemName,
                                        maxLength);
                                    return new DataManagerCheckResult(
                                        new PasteSettingCheckError(errorText, pasteRow, pasteCol,
                                            new DataManagerErrorCode(
                                                CLASS_CODE,
                                                (ushort)DataManagerCheckResult.ErrorNo.DataError)));
                                }
                                // Required
                                if (String.IsNullOrEmpty(pasteStr)) {
                                    string errorText =
                                        Properties.Resources.PasteSettingLoggingDataSizeRequiredErrorMessage;
                                    return new DataManagerCheckResult(
                                        new PasteSettingCheckError(errorText, pasteRow, pasteCol,
                                            new DataManagerErrorCode(
                                                CLASS_CODE,
                                                (ushort)DataManagerCheckResult.ErrorNo.DataError)));
                                }
                                // TextCheck
                                AppCheckResult textCheck = sizeTextBox.CheckText(pasteStr);
                                if (textCheck.IsError) {
                                    string errorText = string.Format(
                                        Properties.Resources.PasteSettingTextRangeCheckErrorFormat, itemName,
                                        sizeTextBox.Min, sizeTextBox.Max);
                                    return new DataManagerCheckResult(
                                        new PasteSettingCheckError(errorText, pasteRow, pasteCol,
                                            new DataManagerErrorCode(
                                                CLASS_CODE,
                                                (ushort)DataManagerCheckResult.ErrorNo.DataError)));
                                }
                                // 設定
                                int pasteInt;
                                if (int.TryParse(pasteStr, out pasteInt)) {
                                    deviceData.ISize = pasteInt;
                                    isDataChanged = true;
                                }
                            }
                            break;
                        default:
                            continue;
                        }
                        break;
                    case GridColType.OutputType:
                        {
                            // Skipped under the same rule that disables the output type cell in
                            // RedrawGrid.
                            FileTypeData filetypeData = DataManager.GetFileTypeData(this._settingType, this._settingIndex);
                            if (CtrlUtil.GetOutputFormType(deviceData.DataType) == OutputFormType.None ||
                                ((deviceData.DataType == DataType.None || deviceData.DataType == DataType.Bit) &&
                                 !filetypeData.BCsv)) {
                                continue;
                            }

                            if (string.IsNullOrEmpty(pasteStr)) {
                                string errorText =
                                    Properties.Resources.PasteSettingLoggingDataOutputTypeRequiredErrorMessage;
                                return new DataManagerCheckResult(
                                    new PasteSettingCheckError(errorText, pasteRow, pasteCol,
                                        new DataManagerErrorCode(
                                            CLASS_CODE,
                                            (ushort)DataManagerCheckResult.ErrorNo.DataError)));
                            }
                            // 出力形式チェック
                            OutputTypeData outputTypeData;
                            // The text is parsed into new output type settings for the row's type
                            // and file type; on failure the first error's title becomes the
                            // message.
                            AppCheckResult result = 
                                DataManager.CheckOutputTypeData(
                                    pasteStr,
                                    deviceData.DataType,
                                    filetypeData,
                                    false,
                                    out outputTypeData
                                );
                            if (result.IsError) {
                                string errorText = result.ErrorList[0].ErrorTitle;
                                return new DataManagerCheckResult(
                                    new PasteSettingCheckError(errorText, pasteRow, pasteCol,
                                        new DataManagerErrorCode(
                                            CLASS_CODE,
                                            (ushort)DataManagerCheckResult.ErrorNo.DataError)));
                            }
                            deviceData.OutputTypeData = outputTypeData;
                            isDataChanged = true;
                        }
                        break;
                    default:
                        continue;
                    }

                    // データが完全に削除された場合
                    if (string.IsNullOrEmpty(deviceData.StrDeviceStart)
                        && deviceData.DataType == DataType.None) {
                        // A row left with no device and no type is stored as null, which
                        // RedrawGrid shows as an empty row.
                        data = null;
                    }
                    this._exEventConditionData.CurrentValueDataArray[index]
                        = data;
                }
            }
            // An empty result means every targeted cell was accepted.
            return new DataManagerCheckResult();
        }
        
        /// <summary>
        /// データ削除メソッド
        /// コンテキストメニュー及びコントロールキーイベントから発行
        /// </summary>
        public void DeleteData() {
            // The current cell texts show whether anything deletable is selected; cells in the end
            // device column and disabled cells do not count.
            bool isPaste = false;
            string[][] clipboardTextArray = GetSelectedCellText();
            
            // 選択矩形0除去
            FlexGridSelectedInfo selectedInfo = this.currentValueGrid.GetSelectedCellInfo();
            List<int> selectedRows = selectedInfo.SelRowList;
            List<int> selectedCols = selectedInfo.SelColList;

            for (int rowIndex = 0; rowIndex < selectedRows.Count; rowIndex++) {
                int gridRow = selectedRows[rowIndex];
                for (int colIndex = 0; colIndex < selectedCols.Count; colIndex++) {
                    int gridCol = selectedCols[colIndex];
                    if (gridCol != (int) GridColType.DevcieEnd &&
                        currentValueGrid.GetCellEnabled(gridRow, gridCol)) {
                        if (!String.IsNullOrEmpty(clipboardTextArray[rowIndex][colIndex])) {
                            isPaste = true;
                        }
                        clipboardTextArray[rowIndex][colIndex] = string.Empty;
                    }
                }
            }
            // With nothing to clear, a no-data message is shown without asking.
            if (!isPaste) {
                CtrlError error = new DeleteDataNoneError(CLASS_CODE, (ushort)DataManagerCheckResult.ErrorNo.DataError);
                error.ShowMessageBox();
                return;
            }
            CtrlError confirm = new CtrlError(GuiIconIdType.Question, CLASS_CODE,
                (ushort)DataManagerCheckResult.ErrorNo.DataError,
                Properties.Resources.ClearConfirmMessage);
            DialogResult result = confirm.ShowMessageBox();
            if (result != DialogResult.OK) return;

            // After confirmation every selected cell is blanked and the paste path performs the
            // clear, so the same per-column rules apply: a row whose device and type end up empty
            // becomes null.
            for (int rowIndex = 0; rowIndex < clipboardTextArray.Length; rowIndex++) {
                for (int colIndex = 0; colIndex < clipboardTextArray[rowIndex].Length; colIndex++) {
                    clipboardTextArray[rowIndex][colIndex] = String.Empty;
                }
            }
            bool isDataChanged = false;
            // Paste errors are reported after the redraw by moving the cursor to the failing cell
            // and showing the message.
            DataManagerCheckResult check = PasteSetting(clipboardTextArray, ref isDataChanged);
            RedrawGrid();
            if (isDataChanged) {
                isChanged = true;
            }
            RedrawButtons();
            // コピーボタンの活性制御のためにメインメニューに通知
            AppManager.GetInstance().RedrawToolBar();
            // エラーがある場合、エラーとなったセルへカーソルを移動させエラーを表示する
            if (check.IsError &&
                check.ErrorList[0] is PasteSettingCheckError) {
                PasteSettingCheckError pasteError =
                    (PasteSettingCheckError)check.ErrorList[0];
                
                currentValueGrid.Row = pasteError.Row;
                currentValueGrid.Col = pasteError.Col;
                currentValueGrid.RowSel = pasteError.Row;
                currentValueGrid.ColSel = pasteError.Col;
                
                check.ShowMessageBox(CLASS_CODE,
                    (ushort)DataManagerCheckResult.ErrorNo.DataError);
            }
        }
        
        /// <summary>
        /// データ削除メソッド（行）
        /// コンテキストメニュー及び削除ボタンイベントから発行
        /// </summary>
        public void DeleteRowData() {
            // The lock keeps CellChanged from reacting while the selection is reassigned. It is
            // not in a finally block, so each exit below releases it, and it is released before
            // RedrawGrid, which takes it again itself.
            this.isGridLocked = true;
            GalleRex.QD81DL96.HSDLUtil.Data.Common.DataManager manager
                = GalleRex.QD81DL96.HSDLUtil.Data.Common.DataManager.GetInstance();

            List<int> selectedRows = currentValueGrid.SelectedRows;
            // Counts selected rows that hold data; the row index assumes every selected row is a
            // data row, which the delete button and menu enabling require.
            int count = selectedRows.FindAll((int row) =>
            this._exEventConditionData.CurrentValueDataArray[
                row - currentValueGrid.Rows.Fixed] != null
                ).Count;
            if (count == 0) {
                CtrlError error = new DeleteDataNoneError(CLASS_CODE, (ushort) DataManagerCheckResult.ErrorNo.DataError);
                error.ShowMessageBox();
                this.isGridLocked = false;
                return;
            }
            // The selection is reassigned before the confirmation so the rows about to go stay
            // highlighted.
            currentValueGrid.SelectedRows = selectedRows;

            CtrlError confirm = new CtrlError(GuiIconIdType.Question, CLASS_CODE,
                (ushort) DataManagerCheckResult.ErrorNo.DataError,
                Properties.Resources.DeleteConfirmMessage);
            DialogResult result = confirm.ShowMessageBox();
            if (result != DialogResult.OK) {
                this.isGridLocked = false;
                return;
            }

            for (int selectedRowIndex = 0; selectedRowIndex < selectedRows.Count; selectedRowIndex++) {
                int index = selectedRows[selectedRowIndex] - currentValueGrid.Rows.Fixed;
                // A null slot is shown as an empty row by RedrawGrid.
                this._exEventConditionData.CurrentValueDataArray[index] = null;
            }
            // The copied data reference is cleared and the toolbar redrawn, as the up and down
            // moves also do.
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            isChanged = true;
            currentValueGrid.SelectedRows = currentValueGrid.SelectedRows;
            this.isGridLocked = false;
            RedrawGrid();
        }

        /// <summary>
        /// 設定情報切り取り、コピー処理
        /// </summary>
        /// <returns>切り取り、コピー対象のデータリスト（C1Flexグリッドの行、列をそのまま対象とする）</returns>
        public string[][] GetSelectedCellText()
        {
            DataManager manager = DataManager.GetInstance();
            
            // Maps the sbyte code stored in DataType cells back to the displayed name, the same
            // names PasteSetting accepts, so copied text can be pasted back.
            SortedList <sbyte, string> dataTypeMap = new SortedList <sbyte, string>();
            dataTypeMap.Add((sbyte)DataType.None, string.Empty);
            dataTypeMap.Add((sbyte)DataType.Int, Properties.Resources.DataTypeIntText);
            dataTypeMap.Add((sbyte)DataType.DInt, Properties.Resources.DataTypeDIntText);
            dataTypeMap.Add((sbyte)DataType.Word, Properties.Resources.DataTypeWordText);
            dataTypeMap.Add((sbyte)DataType.DWord, Properties.Resources.DataTypeDWordText);
            dataTypeMap.Add((sbyte)DataType.String, Properties.Resources.DataTypeStringText);

            FlexGridSelectedInfo selectedInfo = this.currentValueGrid.GetSelectedCellInfo();
            List<int> selectedRows = selectedInfo.SelRowList;
            List<int> selectedCols = selectedInfo.SelColList;

            // テキストの配列を作る
            string[][] clipboardTextArray = new string[selectedRows.Count][];
            // One string per selected cell, in selection order, each starting empty; DeleteData
            // relies on this shape matching SelRowList and SelColList.
            for (int rowIndex = 0; rowIndex < selectedRows.Count; rowIndex++) {
                int gridRow = selectedRows[rowIndex];
                clipboardTextArray[rowIndex] = new string[selectedCols.Count];
                for (int colIndex = 0; colIndex < selectedCols.Count; colIndex++) {
                    int gridCol = selectedCols[colIndex];

                    clipboardTextArray[rowIndex][colIndex] = string.Empty;
                    string gridValue = string.Empty;
                    if (currentValueGrid.GetValue(gridRow, gridCol) != null) {
                        gridValue = currentValueGrid.GetValue(gridRow, gridCol).ToString();
                    }
                    
                    switch ((GridColType)gridCol) {
                    // Text columns copy the cell value as it is; the Number and button columns
                    // stay empty.
                    case GridColType.DevcieStart:           // デバイス
                    case GridColType.DevcieEnd  :           // デバイス
                    case GridColType.Size       :           // サイズ
                    case GridColType.OutputType :           // 出力形式
                        clipboardTextArray[rowIndex][colIndex]
                            = gridValue;
                        break;
                    case GridColType.DataType   :           // データ型
                        sbyte dataTypeVal;
                        // Empty rows hold the enum value DataType.None, whose text does not parse
                        // as sbyte, so they copy as empty; data rows hold an sbyte code, which
                        // copies as its name, such as the Int name.
                        bool parseResult = sbyte.TryParse(gridValue, out dataTypeVal);
                        if (parseResult && dataTypeMap.ContainsKey(dataTypeVal)) {
                            clipboardTextArray[rowIndex][colIndex]
                                = dataTypeMap[dataTypeVal];
                        }
                        break;
                    }
                }
            }

            return clipboardTextArray;
        }

        /// <summary>
        /// 設定情報コピーメニュー有効状態取得
        /// </summary>
        /// <returns>
        /// true：有効
        /// false：無効
        /// </returns>
        public bool IsMenuCopySettingEnabled()
        {
            // Copying is always allowed.
            return true;
        }

        /// <summary>
        /// 設定情報貼り付けメニュー有効状態取得
        /// 貼り付けボタン押下時に使用
        /// </summary>
        /// <returns>
        /// true：貼り付け処理を続行
        /// false：貼り付け処理を終了
        /// </returns>
        public bool IsMenuPasteSettingEnabled()
        {
            System.Windows.Forms.IDataObject clipboardData = System.Windows.Forms.Clipboard.GetDataObject();
            // Pasting is allowed only when the clipboard has text that reads back as non-empty
            // Unicode text.
            if (clipboardData != null && clipboardData.GetDataPresent(System.Windows.Forms.DataFormats.Text)) {
                string strMessage = (string)clipboardData.GetData(System.Windows.Forms.DataFormats.UnicodeText);
                if (!String.IsNullOrEmpty(strMessage)) {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// コピーメニュー処理
        /// 拡張イベント現在値一覧のコピーを行う
        /// </summary>
        public void MenuCopySetting()
        {
            if (!IsMenuCopySettingEnabled()) return;

            string[][] clipboardTextArray = GetSelectedCellText();
            
            // AppUtil joins the cells into one clipboard text; the paste side splits such text
            // with GetClipboardDataArray.
            string textData = AppUtil.GetClipboardDataText(clipboardTextArray);
            // クリップボードへ書き込み
            bool result = false;
            try
            {
                // Clipboard access throws ExternalException when the clipboard cannot be opened;
                // the copy is then abandoned without redrawing the toolbar.
                System.Windows.Forms.Clipboard.SetData(System.Windows.Forms.DataFormats.Text, textData);
                result = true;
            }
            catch (ExternalException)
            {
            }
            if (result == false)
            {
                return;
            }
            // コピーボタンの活性制御のためにメインメニューに通知
            AppManager.GetInstance().RedrawToolBar();
        }
        
        /// <summary>
        /// 貼り付けメニュー処理
        /// 拡張イベント現在値一覧への貼り付けを行う
        /// </summary>
        public void MenuPasteSetting()
        {
            if (!IsMenuPasteSettingEnabled()) return;
            // With a cell editor open, the grid itself is focused before the paste.
            if (currentValueGrid.Editor != null) {
                currentValueGrid.Focus();
            }

            System.Windows.Forms.IDataObject clipboardData = System.Windows.Forms.Clipboard.GetDataObject();
            // The clipboard is read again here, since it may have changed after
            // IsMenuPasteSettingEnabled looked at it.
            if (clipboardData == null || !clipboardData.GetDataPresent(System.Windows.Forms.DataFormats.Text)) return;

            string strMessage = (string)clipboardData.GetData(System.Windows.Forms.DataFormats.UnicodeText);
            string[][] clipboardTextArray = AppUtil.GetClipboardDataArray(strMessage);

            bool isDataChanged = false;
            DataManagerCheckResult check = PasteSetting(clipboardTextArray, ref isDataChanged);
            // The redraw runs even after an error, showing the cells already applied before the
            // failing one.
            RedrawGrid();
            if (isDataChanged) {
                isChanged = true;
            }
            RedrawButtons();
            // コピーボタンの活性制御のためにメインメニューに通知
            AppManager.GetInstance().RedrawToolBar();
            // エラーがある場合、エラーとなったセルへカーソルを移動させエラーを表示する
            if (check.IsError &&
                check.ErrorList[0] is PasteSettingCheckError)
            {
                PasteSettingCheckError pasteError =
                    (PasteSettingCheckError)check.ErrorList[0];
                
                currentValueGrid.Row = pasteError.Row;
                currentValueGrid.Col = pasteError.Col;
                currentValueGrid.RowSel = pasteError.Row;
                currentValueGrid.ColSel = pasteError.Col;
                
                check.ShowMessageBox(CLASS_CODE,
                    (ushort)DataManagerCheckResult.ErrorNo.DataError);
            }
        }
        #endregion
        #region コンテキストメニュー
        /// <summary>
        /// 設定メニュー、設定情報コピーメニュー押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuCopySetting_Click(object sender, System.EventArgs e)
        {
            // Checked again at click time, since the menu state was set when the menu opened.
            if (IsMenuCopySettingEnabled())
            {
                // 設定情報コピー処理
                MenuCopySetting();
            }
        }

        /// <summary>
        /// 設定メニュー、設定情報貼り付けメニュー押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuPasteSetting_Click(object sender, System.EventArgs e)
        {
            if (IsMenuPasteSettingEnabled())
            {
                // 設定情報貼り付け処理
                MenuPasteSetting();
            }
        }

        /// <summary>
        /// 表示メニュー、データ削除メニュー押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuClear_Click(object sender, System.EventArgs e)
        {
            // Clears the selected cells; the Delete item removes whole rows instead.
            DeleteData();
        }
        
        /// <summary>
        /// 表示メニュー、１行削除メニュー押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuDelete_Click(object sender, System.EventArgs e)
        {
            DeleteRowData();
        }

        /// <summary>
        /// コンテキストメニュー 開くイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // 設定メニュー、設定情報コピーメニュー
            contextMenuCopySetting.Enabled
                = IsMenuCopySettingEnabled();

            // 設定メニュー、設定情報貼り付けメニュー
            contextMenuPasteSetting.Enabled
                = IsMenuPasteSettingEnabled();

            // 表示メニュー、データ削除メニュー
            contextMenuDelete.Enabled
                = deleteButton.Visible && deleteButton.Enabled;
        }

        #endregion
    }
}
