/*
 * Edits the save-file-name settings of one logging, event, report or ex-event entry held by the
 * DataManager singleton: simple or detail type, the add name/date/time flags, a detail format
 * string that may hold <DATA1> and <DATA2>, the device data attached to those two placeholders,
 * and the date type. Load opens a change session on DataManager and fills the controls from the
 * stored SaveFileNameData. Each edit rebuilds that data from the screen and stores it, so the
 * example text and the date type enables always reflect the current screen. Closing with OK
 * validates and commits the session; closing with Cancel rolls it back. SettingType, SettingIndex
 * and FileName must be set before the dialog is shown, because Load uses them.
 */
using C1.Win.C1FlexGrid;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using System.Drawing;
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// 保存ファイル名形式設定画面
    /// </summary>
    public partial class SaveFileNameForm : DialogForm
    {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 768;

        /// <summary>
        /// 変更されたかどうか
        /// </summary>
        private bool isChanged = false;

        /// <summary>
        /// 設定種別
        /// </summary>
        private SettingType _settingType = new SettingType();

        /// <summary>
        /// 設定インデックス
        /// </summary>
        private int _settingIndex = -1;

        /// <summary>
        /// ファイル名
        /// </summary>
        private string _fileName = "";

        /// <summary>
        /// 有効なセルスタイル
        /// </summary>
        private CellStyle cellStyleEnabled;

        /// <summary>
        /// 無効なセルスタイル
        /// </summary>
        private CellStyle cellStyleDisabled;

        /// <summary>
        /// 無効なセルスタイル（グリッド無効）
        /// </summary>
        private CellStyle cellStyleGridDisabled;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SaveFileNameForm()
        {
            // InitializeComponent has to run first, because it creates the grid and the text box
            // that the steps below configure.
            InitializeComponent();

            // 添付データの項目名
            grdAttachedData.ItemName = Resources.SaveFileNameFormGrdAttachedDataItemName;

            // 保存ファイル名特定書式
            txtSaveFileFormat.ItemName = Resources.SaveFileNameFormTxtSaveFileFormatItemName;

            // 有効なセルスタイルの作成
            cellStyleEnabled = grdAttachedData.Styles.Add("Enabled");
            // The three styles are applied only to column 3 of each data row by RedrawGrid:
            // AliceBlue for an attached entry, LightGray for an unattached entry in detail mode,
            // and ControlDark while simple mode is selected.
            cellStyleEnabled.BackColor = Color.AliceBlue;

            // 無効なセルスタイルの作成
            cellStyleDisabled = grdAttachedData.Styles.Add("Disabled");
            cellStyleDisabled.BackColor = Color.LightGray;

            // 無効なセルスタイル（グリッド無効）の作成
            cellStyleGridDisabled = grdAttachedData.Styles.Add("GridDisabled");
            cellStyleGridDisabled.BackColor = SystemColors.ControlDark;

            // 既定以外のグリッドの設定
            grdAttachedData.MergedRanges.Add(grdAttachedData.GetCellRange(0, 0, 0, 2));
            // Header row 0 is merged across columns 0 to 2 and across columns 3 to 4. The data
            // rows start below it, so grid row r matches SaveFileNameDetailDataArray[r - 1].
            grdAttachedData.MergedRanges.Add(grdAttachedData.GetCellRange(0, 3, 0, 4));

            // 保存ファイル名特定書式のデータ名称
            grdAttachedData[1, 2] = "<DATA1>";
            // Column 2 names the placeholder for each data row. Row 1 is <DATA1> and row 2 is
            // <DATA2>, the same order as the check lists in CheckRequired and
            // grdAttachedData_CellChanged.
            grdAttachedData[2, 2] = "<DATA2>";

            // 保存ファイル名特定書式の最大文字数制限
            txtSaveFileFormat.MaxLength = 32;
        }

        /// <summary>
        /// ロード
        /// </summary>
        /// <param name="sender">イベント参照元</param>
        /// <param name="e">イベント情報</param>
        private void SaveFileNameForm_Load(object sender, System.EventArgs e)
        {
            // Whatever this dialog writes into the DataManager settings belongs to the session
            // StartChange opens here. FormClosing ends that session with Commit or Rollback.
            DataManager dataManager = DataManager.GetInstance();

            dataManager.StartChange();

            // 保存ファイル名データの取得
            SaveFileNameData saveFileNameData = GetSaveFileNameData();

            // Each radio button is set from the stored type. If the stored type is neither Simple
            // nor Detail, both radio buttons stay unchecked.
            rdoSaveFileNameTypeSimple.BoolValue = (saveFileNameData.SaveFileNameType == SaveFileNameType.Simple);
            rdoSaveFileNameTypeDetail.BoolValue = (saveFileNameData.SaveFileNameType == SaveFileNameType.Detail);

            chkAddName.BoolValue = saveFileNameData.BAddName;
            chkAddDate.BoolValue = saveFileNameData.BAddDate;
            chkAddTime.BoolValue = saveFileNameData.BAddTime;

            txtSaveFileFormat.StringValue = saveFileNameData.StrSaveFileNameFormat;

            // The date type radios follow the same pattern. Whether they are enabled is decided
            // later, in RedrawControls.
            rdoSaveFileNameDateTypeFileCreate.BoolValue = (saveFileNameData.SaveFileNameDateType == SaveFileNameDateType.FileCreate);
            rdoSaveFileNameDateTypeCondition.BoolValue = (saveFileNameData.SaveFileNameDateType == SaveFileNameDateType.Condition);

            // RedrawGrid fills the attached data rows from the stored data. RedrawControls(null)
            // then applies the enable rules for both type radio buttons and, for Report settings,
            // does the one-time layout shrink.
            RedrawGrid();
            RedrawControls(null);

            // isChanged is cleared last, so any DataChanged calls raised while filling and
            // redrawing the controls are not counted as user edits when Cancel asks for
            // confirmation.
            isChanged = false;
        }

        /// <summary>
        /// クローズ中
        /// </summary>
        /// <param name="sender">イベント参照元</param>
        /// <param name="e">フォーム終了イベント情報</param>
        private void SaveFileNameForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A DialogResult other than OK or Cancel matches neither branch, so it neither commits
            // nor rolls back.
            if (((Form)sender).DialogResult == DialogResult.OK)
            {
                // CheckRequired runs before the screen data is stored. It reads the text box
                // directly and the attached entries from the stored data, which grid edits have
                // already updated.
                if (!CheckRequired())
                {
                    e.Cancel = true;
                    return;
                }

                SaveFileNameData saveFileNameData = SaveFileNameDataFromScreen();

                // The screen data has to be stored before CheckConsistency, because that check
                // reads the stored data and not the controls.
                SetSaveFileNameData(saveFileNameData);

                if (!CheckConsistency())
                {
                    e.Cancel = true;
                    return;
                }

                // saveFileNameData is the same object SetSaveFileNameData just stored. This
                // downgrade to Simple, with all three add flags turned off, therefore changes the
                // stored settings and goes into the Commit below.
                if (saveFileNameData.SaveFileNameType == SaveFileNameType.Detail &&
                    string.IsNullOrEmpty(saveFileNameData.StrSaveFileNameFormat))
                {
                    // 詳細かつ特定書式が空の場合、簡易に変更し、付加をオフ
                    saveFileNameData.SaveFileNameType = SaveFileNameType.Simple;
                    saveFileNameData.BAddName = false;
                    saveFileNameData.BAddDate = false;
                    saveFileNameData.BAddTime = false;
                }

                // 編集中のデータの最適配置
                DataManager.OptimizeDeviceData(_settingType, _settingIndex);

                // If Commit throws an AppException, its message is shown and the close is
                // cancelled. The session stays open, so the user can fix the input and press OK
                // again.
                try
                {
                    DataManager dataManager = DataManager.GetInstance();

                    dataManager.Commit();
                }
                catch (AppException appException)
                {
                    appException.ShowMessageBox(CLASS_CODE, 0);

                    e.Cancel = true;
                    return;
                }
            }
            else if (((Form)sender).DialogResult == DialogResult.Cancel)
            {
                // Confirmation is asked only after an edit was recorded. Any answer other than OK
                // keeps the dialog open and leaves the session uncommitted.
                if (isChanged)
                {
                    CtrlError ctrlError = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0,
                                                        Resources.DialogCancelConfirmMessage);

                    if (DialogResult.OK != ctrlError.ShowMessageBox())
                    {
                        e.Cancel = true;
                        return;
                    }
                }

                DataManager dataManager = DataManager.GetInstance();

                // Rollback discards everything written into the settings since StartChange,
                // including the writes made on every redraw.
                dataManager.Rollback();
            }
        }

        /// <summary>
        /// 画面項目から保存ファイル名形式データを取得
        /// </summary>
        /// <returns>保存ファイル名形式データ</returns>
        private SaveFileNameData SaveFileNameDataFromScreen()
        {
            // A new object is built each time. If neither type radio button is checked,
            // SaveFileNameType keeps the default of a new SaveFileNameData; the same holds for the
            // date type.
            SaveFileNameData saveFileNameData = new SaveFileNameData();

            if (rdoSaveFileNameTypeSimple.BoolValue)
            {
                saveFileNameData.SaveFileNameType = SaveFileNameType.Simple;
            }

            if (rdoSaveFileNameTypeDetail.BoolValue)
            {
                saveFileNameData.SaveFileNameType = SaveFileNameType.Detail;
            }

            saveFileNameData.BAddName = chkAddName.BoolValue;
            saveFileNameData.BAddDate = chkAddDate.BoolValue;
            saveFileNameData.BAddTime = chkAddTime.BoolValue;

            saveFileNameData.StrSaveFileNameFormat = txtSaveFileFormat.StringValue;

            if (rdoSaveFileNameDateTypeFileCreate.BoolValue)
            {
                saveFileNameData.SaveFileNameDateType = SaveFileNameDateType.FileCreate;
            }

            if (rdoSaveFileNameDateTypeCondition.BoolValue)
            {
                saveFileNameData.SaveFileNameDateType = SaveFileNameDateType.Condition;
            }

            // DataID取得
            saveFileNameData.SaveFileNameDetailDataArray = GetSaveFileNameData().SaveFileNameDetailDataArray;

            // The detail array is taken from the stored data and not from the grid, because grid
            // edits write BAttached and IDeviceDataIndex straight into the stored entries. The
            // returned object shares that array with the stored one.
            return saveFileNameData;
        }

        /// <summary>
        /// 必須チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckRequired()
        {
            // 保存ファイル名形式のチェックリスト
            string[] saveFileNameFormatCheckList = { "<DATA1>", "<DATA2>" };

            // エラーリストの作成
            System.Collections.Generic.List<AppError> errorList = new System.Collections.Generic.List<AppError>();

            // 保存ファイル名形式書式の必須チェック
            if (txtSaveFileFormat.Enabled && string.IsNullOrEmpty(txtSaveFileFormat.Text))
            {
                // The format text is required only while the text box is enabled, which
                // RedrawControls allows only when detail mode is checked.
                errorList.Add(new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0,
                                            Resources.SaveFileNameFormTxtSaveFileFormatRequiredError));
            }

            SaveFileNameData saveFileNameData = GetSaveFileNameData();

            // In detail mode, every entry that is attached but has no device data yet (index -1)
            // adds one error naming its placeholder. Array index 0 maps to <DATA1> and index 1 to
            // <DATA2>.
            if (saveFileNameData.SaveFileNameType == SaveFileNameType.Detail)
            {
                for (int index = 0; index < saveFileNameData.SaveFileNameDetailDataArray.Length; index++)
                {
                    if (saveFileNameData.SaveFileNameDetailDataArray[index].BAttached &&
                        saveFileNameData.SaveFileNameDetailDataArray[index].IDeviceDataIndex == -1)
                    {
                        errorList.Add(new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0,
                                                    string.Format(Resources.SaveFileNameDataRequiredErrorFormat,
                                                                  saveFileNameFormatCheckList[index])));
                    }
                }
            }

            // All collected errors are shown together in one message box. An empty list passes the
            // check.
            AppCheckResult appCheckResult = new AppCheckResult(errorList);

            if (appCheckResult.IsError)
            {
                appCheckResult.ShowMessageBox(CLASS_CODE, 0);

                return false;
            }

            return true;
        }

        /// <summary>
        /// 整合性チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckConsistency()
        {
            // The four checks run in order, and only the first failure is shown. Example: <DATA1>
            // is attached, <DATA2> is not, and the format is "log_<DATA2>". The first check fails
            // on the missing <DATA1>, so the fourth error is not reported until that one is fixed.
            SaveFileNameData saveFileNameData = GetSaveFileNameData();

            if (saveFileNameData.SaveFileNameType == SaveFileNameType.Detail)
            {
                if (saveFileNameData.SaveFileNameDetailDataArray[0].BAttached &&
                    !saveFileNameData.StrSaveFileNameFormat.Contains("<DATA1>"))
                {
                    CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0,
                                                        string.Format(Resources.SaveFileNameConsistencyFormatErrorFormat, "<DATA1>"));
                    ctrlError.ShowMessageBox();
                    return false;
                }
                if (saveFileNameData.SaveFileNameDetailDataArray[1].BAttached &&
                    !saveFileNameData.StrSaveFileNameFormat.Contains("<DATA2>"))
                {
                    CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0,
                                                        string.Format(Resources.SaveFileNameConsistencyFormatErrorFormat, "<DATA2>"));
                    ctrlError.ShowMessageBox();
                    return false;
                }
                // The last two checks reject the opposite mismatch: the format names a placeholder
                // whose entry is not attached.
                if (!saveFileNameData.SaveFileNameDetailDataArray[0].BAttached &&
                    saveFileNameData.StrSaveFileNameFormat.Contains("<DATA1>"))
                {
                    CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0,
                                                        string.Format(Resources.SaveFileNameConsistencyAttachedDataErrorFormat, "<DATA1>"));
                    ctrlError.ShowMessageBox();
                    return false;
                }
                if (!saveFileNameData.SaveFileNameDetailDataArray[1].BAttached &&
                    saveFileNameData.StrSaveFileNameFormat.Contains("<DATA2>"))
                {
                    CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0,
                                                        string.Format(Resources.SaveFileNameConsistencyAttachedDataErrorFormat, "<DATA2>"));
                    ctrlError.ShowMessageBox();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// データが変更された時に発生
        /// </summary>
        /// <param name="sender">イベント参照元</param>
        /// <param name="e">イベント情報</param>
        private void DataChanged(object sender, System.EventArgs e)
        {
            // The redraw runs before the flag is set, so the dependent controls are already
            // updated by the time the change is counted.
            RedrawControls(sender);

            isChanged = true;
        }

        /// <summary>
        /// コントロールの再描画
        /// </summary>
        /// <param name="sender">再描画を要求した、コントロールのオブジェクト(再描画対象の場合はnull)</param>
        private void RedrawControls(object sender)
        {
            // A null sender means a full initial redraw. It replays both type radio branches, and
            // Load is the only caller that passes null.
            if (sender == null)
            {
                RedrawControls(rdoSaveFileNameTypeSimple);
                RedrawControls(rdoSaveFileNameTypeDetail);

                if (_settingType == SettingType.Report)
                {
                    // The Report layout change shrinks the form by 140 pixels, hides the date type
                    // group and moves the controls below it up by the same amount. It happens on
                    // every null call, so calling RedrawControls(null) twice would shrink the form
                    // twice.
                    this.Size = new Size(this.Size.Width, this.Size.Height - 140);

                    grpSaveFileNameDateType.Visible = false;

                    CtrlUtil.MoveCtrl(lblExample, 0, -140);
                    CtrlUtil.MoveCtrl(txtSaveFileExample, 0, -140);
                    CtrlUtil.MoveCtrl(btnOk, 0, -140);
                    CtrlUtil.MoveCtrl(btnCancel, 0, -140);
                }
            }

            // The add name/date/time check boxes are usable only while simple mode is checked.
            if (sender == rdoSaveFileNameTypeSimple)
            {
                if (rdoSaveFileNameTypeSimple.Checked)
                {
                    chkAddName.Enabled = true;
                    chkAddDate.Enabled = true;
                    chkAddTime.Enabled = true;
                }
                else
                {
                    chkAddName.Enabled = false;
                    chkAddDate.Enabled = false;
                    chkAddTime.Enabled = false;
                }

                RedrawGrid();
            }

            if (sender == rdoSaveFileNameTypeDetail)
            {
                // In detail mode the format box and the grid are enabled, and column 0 is shown in
                // place of column 1. In simple mode they are disabled and column 1 is shown
                // instead.
                if (rdoSaveFileNameTypeDetail.Checked)
                {
                    txtSaveFileFormat.Enabled = true;
                    grdAttachedData.Enabled = true;

                    grdAttachedData.Cols[0].Visible = true;
                    grdAttachedData.Cols[1].Visible = false;
                }
                else
                {
                    txtSaveFileFormat.Enabled = false;
                    grdAttachedData.Enabled = false;

                    grdAttachedData.Cols[0].Visible = false;
                    grdAttachedData.Cols[1].Visible = true;
                }

                RedrawGrid();
            }

            // 保存ファイル名データ取得後系統
            if (sender == rdoSaveFileNameTypeSimple ||
                sender == rdoSaveFileNameTypeDetail ||
                sender == chkAddDate ||
                sender == chkAddTime ||
                sender == txtSaveFileFormat)
            {
                // For these senders the screen state is stored first, so that DataManager can
                // decide from the stored data whether the two date type radios apply. chkAddName
                // is not in this list, so it does not change their enabled state.
                SaveFileNameData saveFileNameData = SaveFileNameDataFromScreen();
                SetSaveFileNameData(saveFileNameData);

                bool enabled = DataManager.GetSaveFileNameDateTypeEnabled(saveFileNameData);

                rdoSaveFileNameDateTypeFileCreate.Enabled = enabled;
                rdoSaveFileNameDateTypeCondition.Enabled = enabled;
            }

            // 保存ファイル名形式系統
            if (sender == chkAddName ||
                sender == chkAddDate ||
                sender == chkAddTime ||
                sender == txtSaveFileFormat)
            {
                // Only changes that can affect the generated name refresh the example text.
                // RedrawGrid already refreshes it for the two type radio buttons.
                RedrawLabels();
            }
        }

        /// <summary>
        /// グリッドを再描画する
        /// </summary>
        private void RedrawGrid()
        {
            // Each detail entry is drawn on grid row index + Rows.Fixed. With one fixed header
            // row, entry 0 is drawn on row 1.
            SaveFileNameData saveFileNameData = GetSaveFileNameData();

            SaveFileNameDetailData[] saveFileNameDetailDataArray = saveFileNameData.SaveFileNameDetailDataArray;
            for (int index = 0; index < saveFileNameDetailDataArray.Length; index++)
            {
                int row = index + grdAttachedData.Rows.Fixed;

                // An entry is shown as unattached when simple mode is checked or its BAttached is
                // false. Its check box is cleared and its device title is blanked, which hides any
                // attached state while in simple mode without changing the stored flag.
                if (rdoSaveFileNameTypeSimple.Checked ||
                    !saveFileNameDetailDataArray[index].BAttached)
                {
                    if (!rdoSaveFileNameTypeSimple.Checked)
                    {
                        grdAttachedData.SetCellStyle(row, 3, cellStyleDisabled);
                    }
                    else
                    {
                        grdAttachedData.SetCellStyle(row, 3, cellStyleGridDisabled);
                    }

                    grdAttachedData[row, 0] = false;
                    grdAttachedData[row, 3] = "";
                }
                else
                {
                    grdAttachedData.SetCellStyle(row, 3, cellStyleEnabled);

                    grdAttachedData[row, 0] = true;

                    // An attached entry with device data index -1 has no device data chosen yet,
                    // so its title cell stays empty. Otherwise DataManager supplies the title for
                    // that device data index.
                    if (saveFileNameDetailDataArray[index].IDeviceDataIndex == -1)
                    {
                        grdAttachedData[row, 3] = "";
                    }
                    else
                    {
                        grdAttachedData[row, 3] =
                            DataManager.GetDeviceDataTitle(_settingType, _settingIndex, saveFileNameDetailDataArray[index].IDeviceDataIndex);
                    }
                }
            }

            // RedrawControls(txtSaveFileFormat) refreshes the date type enables and the example
            // text. That branch never calls RedrawGrid, so this mutual call does not loop.
            RedrawControls(txtSaveFileFormat);

            RedrawLabels();
        }

        /// <summary>
        /// ラベルを再描画する
        /// </summary>
        private void RedrawLabels()
        {
            // The screen is stored before the example is built, because GetSaveFileNameExampleText
            // reads the stored settings together with the file name given through FileName.
            SaveFileNameData saveFileNameData = SaveFileNameDataFromScreen();

            // ラベルに反映させるため、データ構造に反映
            SetSaveFileNameData(saveFileNameData);

            txtSaveFileExample.Text = DataManager.GetSaveFileNameExampleText(_settingType, _settingIndex, _fileName);
        }

        /// <summary>
        /// 添付データリストグリッドマウスクリック
        /// </summary>
        /// <param name="sender">イベント参照元</param>
        /// <param name="e">マウスイベント情報</param>
        private void grdAttachedData_MouseClick(object sender, MouseEventArgs e)
        {
            // This handler is also wired to MouseDoubleClick. A left click on the placeholder name
            // in column 2 toggles the check box in column 0, which raises CellChanged just as
            // clicking the box itself would.
            int mouseRow = grdAttachedData.MouseRow;
            int mouseCol = grdAttachedData.MouseCol;

            // mouseRow > 0 excludes the header row. The Enabled test stops toggling while simple
            // mode has the grid disabled.
            if (e.Button == MouseButtons.Left &&
                mouseCol == 2 &&
                grdAttachedData.Enabled &&
                mouseRow > 0 &&
                mouseRow < grdAttachedData.Rows.Count)
            {
                grdAttachedData[mouseRow, 0] = !(bool)grdAttachedData[mouseRow, 0];
            }
        }

        /// <summary>
        /// セルボタンクリック
        /// </summary>
        /// <param name="sender">イベント参照元</param>
        /// <param name="e">セルイベント情報</param>
        private void grdAttachedData_CellButtonClick(object sender, RowColEventArgs e)
        {
            // Column 4 holds the cell button. Row r maps to detail entry r - 1, and the click is
            // ignored for an unattached entry.
            if (e.Col == 4 && e.Row > 0 &&
                e.Row < grdAttachedData.Rows.Count)
            {
                SaveFileNameData saveFileNameData = GetSaveFileNameData();

                SaveFileNameDetailData saveFileNameDetailData = saveFileNameData.SaveFileNameDetailDataArray[e.Row - 1];

                if (!saveFileNameDetailData.BAttached)
                {
                    return;
                }

                int deviceDataIndex = saveFileNameDetailData.IDeviceDataIndex;

                if (deviceDataIndex == -1)
                {
                    // When the entry has no device data yet, DataManager checks whether another
                    // device data item can be added and returns its index through deviceDataIndex.
                    // On error the message is shown and no dialog opens.
                    AppCheckResult appCheckResult = DataManager.CheckAddDeviceDataCount(_settingType, _settingIndex, out deviceDataIndex);
                    
                    if (appCheckResult.IsError)
                    {
                        appCheckResult.ShowMessageBox(CLASS_CODE, 0);
                        return;
                    }
                }

                using (DeviceDataForm deviceDataForm = new DeviceDataForm())
                {
                    deviceDataForm.SettingType = _settingType;
                    deviceDataForm.SettingIndex = _settingIndex;
                    deviceDataForm.DeviceDataIndex = deviceDataIndex;
                    // The index is passed to the device data form whether or not the item already
                    // exists. The entry records it only when that form closes with OK.
                    deviceDataForm.SaveFileNameDataIndex = e.Row - grdAttachedData.Rows.Fixed;

                    if (deviceDataForm.ShowDialog() == DialogResult.OK)
                    {
                        // On OK the index is written into the stored entry and the grid is
                        // redrawn, so column 3 shows the title of the new device data.
                        isChanged = true;

                        saveFileNameData.SaveFileNameDetailDataArray[e.Row - 1].IDeviceDataIndex = deviceDataIndex;

                        SetSaveFileNameData(saveFileNameData);

                        RedrawGrid();
                    }
                }
            }
        }

        /// <summary>
        /// セル値変更イベント
        /// </summary>
        /// <param name="sender">イベント参照元</param>
        /// <param name="e">セルイベント情報</param>
        private void grdAttachedData_CellChanged(object sender, RowColEventArgs e)
        {
            // 無効な状態では、チェックは入れられません。
            if (!grdAttachedData.Enabled)
            {
                // While the grid is disabled, check box changes are ignored. This also covers the
                // column 0 writes RedrawGrid makes in simple mode.
                return;
            }

            // Only column 0 of a data row is handled, and row r selects placeholder r - 1.
            if (e.Col == 0 && e.Row > 0 &&
                e.Row < grdAttachedData.Rows.Count)
            {
                // Detailのグリッドは上記のチェックでリターンしているので、
                // 必ずDATA1またはDATA2のどちらかが選ばれている
                string[] saveFileNameFormatCheckList = { "<DATA1>", "<DATA2>" };

                //特定書式
                string saveFileNameFormat = saveFileNameFormatCheckList[e.Row - 1];

                // 切替
                if ((bool)grdAttachedData[e.Row, e.Col])
                {
                    // When DataManager reports continuous device data for this setting, attaching
                    // is refused. The check box is reset and the stored flag stays unchanged.
                    if (DataManager.GetDeviceDataContinuous(_settingType, _settingIndex))
                    {
                        CtrlError ctrlError = new SaveFileNameDeviceError(CLASS_CODE, 0, _settingType);
                        ctrlError.ShowMessageBox();

                        grdAttachedData[e.Row, e.Col] = false;

                        return;
                    }

                    // 特定書式に文字列が含まれていない場合、含めます。
                    if (!txtSaveFileFormat.Text.Contains(saveFileNameFormat))
                    {
                        // A missing placeholder is appended to the format, within the text box
                        // limit of 32 characters. Example: a 20-character format plus "<DATA1>" (7
                        // characters) gives 27 and is accepted; a 26-character format would give
                        // 33, so the attach is refused and the box is unchecked.
                        string saveFileNameFormatCandidate = txtSaveFileFormat.Text + saveFileNameFormat;

                        if (saveFileNameFormatCandidate.Length > 32)
                        {
                            string message = string.Format(Resources.SaveFileNameFormatMaxLengthErrorFormat, 
                                                           saveFileNameFormat);

                            CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, message);
                            ctrlError.ShowMessageBox();

                            grdAttachedData[e.Row, e.Col] = false;

                            return;
                        }

                        // Assigning Text raises TextChanged, which is wired to DataChanged. That
                        // redraws the dependent controls and marks the dialog as changed.
                        txtSaveFileFormat.Text = saveFileNameFormatCandidate;
                    }
                }
                else
                {
                    // 添付が有効かつ、保存ファイル名特定書式に文字列が含まれている場合、削除します
                    if (GetSaveFileNameData().
                        SaveFileNameDetailDataArray[e.Row - 1].BAttached &&
                        txtSaveFileFormat.Text.Contains(saveFileNameFormat))
                    {
                        // The placeholder is removed only if the stored entry was attached, and
                        // Replace removes every occurrence of it from the format.
                        txtSaveFileFormat.Text = txtSaveFileFormat.Text.Replace(saveFileNameFormat, "");
                    }
                }

                SaveFileNameData saveFileNameData = GetSaveFileNameData();

                // The stored BAttached is updated last, after the format text was adjusted, and
                // RedrawGrid then redraws the rows from it.
                saveFileNameData.SaveFileNameDetailDataArray[e.Row - 1].BAttached =
                    (bool)grdAttachedData[e.Row, e.Col];

                SetSaveFileNameData(saveFileNameData);

                RedrawGrid();
            }
        }

        /// <summary>
        /// 保存ファイル名データを取得する。
        /// </summary>
        /// <returns>保存ファイル名データ</returns>
        private SaveFileNameData GetSaveFileNameData()
        {
            DataManager dataManager = DataManager.GetInstance();

            SaveFileNameData saveFileNameData = null;

            // The stored data is read from the array for the current setting type at
            // _settingIndex. For a type not listed here the result stays null.
            switch (_settingType)
            {
                case SettingType.Logging:
                    saveFileNameData = dataManager.SettingData.LoggingSettingDataArray[_settingIndex].LoggingSaveData.SaveFileNameData;
                    break;
                case SettingType.Event:
                    saveFileNameData = dataManager.SettingData.EventSettingDataArray[_settingIndex].EventSaveData.SaveFileNameData;
                    break;
                case SettingType.Report:
                    saveFileNameData = dataManager.SettingData.ReportSettingDataArray[_settingIndex].ReportSaveData.SaveFileNameData;
                    break;
                case SettingType.ExEvent:
                    saveFileNameData = dataManager.SettingData.ExEventSettingDataArray[_settingIndex].EventSettingData.EventSaveData.SaveFileNameData;
                    break;
            }

            // A missing SaveFileNameData is replaced by a default one and stored, so later calls
            // for the same entry return that same object. For an unlisted type the store does
            // nothing, so each call returns a fresh default.
            if (saveFileNameData == null)
            {
                saveFileNameData = new SaveFileNameData();
                SetSaveFileNameData(saveFileNameData);
            }

            return saveFileNameData;
        }

        /// <summary>
        /// 保存ファイル名形式データをデータ構造へ設定する
        /// </summary>
        /// <param name="saveFileNameData">保存ファイル名形式データ</param>
        private void SetSaveFileNameData(SaveFileNameData saveFileNameData)
        {
            DataManager dataManager = DataManager.GetInstance();

            // The reference itself is stored, not a copy. Later changes to the passed object
            // change the settings, and Rollback on DataManager is what undoes them.
            switch (_settingType)
            {
                case SettingType.Logging:
                    dataManager.SettingData.LoggingSettingDataArray[_settingIndex].LoggingSaveData.SaveFileNameData = saveFileNameData;
                    break;
                case SettingType.Event:
                    dataManager.SettingData.EventSettingDataArray[_settingIndex].EventSaveData.SaveFileNameData = saveFileNameData;
                    break;
                case SettingType.Report:
                    dataManager.SettingData.ReportSettingDataArray[_settingIndex].ReportSaveData.SaveFileNameData = saveFileNameData;
                    break;
                case SettingType.ExEvent:
                    dataManager.SettingData.ExEventSettingDataArray[_settingIndex].EventSettingData.EventSaveData.SaveFileNameData = saveFileNameData;
                    break;
            }
        }

        /// <summary>
        /// 設定種別設定
        /// </summary>
        public SettingType SettingType
        {
            set
            {
                // This value is write-only and picks which settings array GetSaveFileNameData and
                // SetSaveFileNameData use. Set it before the dialog loads.
                _settingType = value;
            }
        }

        /// <summary>
        /// 設定インデックス設定
        /// </summary>
        public int SettingIndex
        {
            set
            {
                // This must be a valid index into the array for the chosen setting type before the
                // dialog loads, because every data access uses it as the array index.
                _settingIndex = value;
            }
        }

        /// <summary>
        /// ファイル名設定
        /// </summary>
        public string FileName
        {
            set
            {
                // Used only when building the example text shown in txtSaveFileExample.
                _fileName = value;
            }
        }
    }
}
