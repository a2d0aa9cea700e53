/*
 * Lets the user edit the mail content of one logging, event or report setting, held in the
 * DataManager singleton and picked by SettingType and SettingIndex. Both must be set before the
 * form loads, because Load reads the stored MailContentData through them. Load opens a change
 * session with StartChange and copies the data onto the controls. Edits either update the stored
 * detail array at once (grid handlers) or are copied back from the screen before checks (OK and
 * confirm buttons). Closing with OK runs the consistency checks, optimises device data and
 * commits; closing with Cancel asks for confirmation when something changed and then rolls back
 * the session.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using 
GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    ///     メール本文フォーム
    /// </summary>
    public partial class MailContentForm : DialogForm
    {
        /// <summary>クラスコード</summary>
        private const ushort CLASS_CODE = 0x300;

        /// <summary>データ変更フラグ</summary>
        private bool isChanged;

        /// <summary>初期化完了フラグ</summary>
        private bool isLoaded;

        /// <summary>呼出元設定種別</summary>
        private SettingType _settingType;

        /// <summary>呼出元設定種別インデックス</summary>
        private int _settingIndex = -1;

        /// <summary>
        /// Back colours for column 3 of the attached-data grid: AliceBlue when the row is attached,
        /// LightGray when the tag option is on but the row is not attached, ControlDark when the
        /// tag option is off.
        /// </summary>
        private CellStyle cellStyleEnabled;
        private CellStyle cellStyleDisabled;
        private CellStyle cellStyleGridDisabled;

        /// <summary>
        ///     コンストラクター
        /// </summary>
        public MailContentForm()
        {
            // Must run first, because every line below uses grid and text box instances that
            // InitializeComponent creates.
            InitializeComponent();

            // コントロールの設定
            txtTitle.ItemName = Resources.MailContentFormTxtTitleItemName;
            txtBody.ItemName = Resources.MailContentFormTxtBodyItemName;
            // Styles are registered on the grid once here and reused by RedrawGrid through these
            // fields.
            cellStyleEnabled = grdAttachedData.Styles.Add("Enabled");
            cellStyleEnabled.BackColor = Color.AliceBlue;
            cellStyleDisabled = grdAttachedData.Styles.Add("Disabled");
            cellStyleDisabled.BackColor = Color.LightGray;
            cellStyleGridDisabled = grdAttachedData.Styles.Add("GridDisabled");
            cellStyleGridDisabled.BackColor = SystemColors.ControlDark;
            // Merges header row 0 into two captions, columns 0–2 and 3–4; this works because the
            // designer sets AllowMerging to Custom.
            grdAttachedData.MergedRanges.Add(grdAttachedData.GetCellRange(0, 0, 0, 2));
            grdAttachedData.MergedRanges.Add(grdAttachedData.GetCellRange(0, 3, 0, 4));
            // Rows 1 and 2 show the tag keys in column 2; these strings and their order must match
            // the keys arrays in CheckConsistencyMailContent and grdAttachedData_CellChanged,
            // because detail array index 0 maps to row 1 and index 1 to row 2.
            grdAttachedData[1, 2] = "<DATA1>";
            grdAttachedData[2, 2] = "<DATA2>";
            // Caps the title at 64 characters and the body at 2048.
            txtTitle.MaxLength = 64;
            txtBody.MaxLength = 2048;
        }

        /// <summary>
        ///     ロード時の処理
        /// </summary>
        private void MailContentForm_Load(object sender, EventArgs e)
        {
            // Opens the change session that FormClosing later ends with Commit on OK or Rollback
            // on Cancel, so edits written into DataManager before then can still be discarded.
            var dataManager = DataManager.GetInstance();

            // 変更の開始
            dataManager.StartChange();

            // データ表示
            var mailContentData = GetMailContentData();
            // Each radio is set from its own comparison, so a type that is neither Simple nor
            // Detail leaves both unchecked.
            rdoMailContentTypeSimple.BoolValue = mailContentData.MailContentType == MailContentType.Simple;
            rdoMailContentTypeDetail.BoolValue = mailContentData.MailContentType == MailContentType.Detail;
            txtTitle.StringValue = mailContentData.StrTitle;
            txtBody.StringValue = mailContentData.StrBody;
            chkTag.BoolValue = mailContentData.BTag;
            // Fills the grid while isLoaded is still false, so the grid writes are ignored by
            // grdAttachedData_CellChanged.
            RedrawGrid();
            // コントロールの有効・無効を処理
            RedrawControls(null);

            // 変更フラグのクリア
            isChanged = false;
            // Setting the controls above raises TextChanged and CheckedChanged and so DataChanged,
            // which is why isChanged is cleared only after all of them. isLoaded is set last so
            // the CellChanged handler starts reacting only to later user edits.
            isLoaded = true;
        }

        /// <summary>
        ///     Close時の処理
        /// </summary>
        private void MailContentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            DataManager dataManager;
            // OKの場合
            if (((Form)sender).DialogResult == DialogResult.OK)
            {
                // 必須の項目のチェック
                if (!CheckRequired())
                {
                    e.Cancel = true; // キャンセル
                    return;
                }

                // 矛盾のチェック
                SetMailContentData(GetMailContentDataFromScreen());
                // The screen values were written into DataManager just before this check, because
                // CheckConsistencyMailContent reads the stored data and not the controls. If the
                // check fails the form stays open with those values stored; they are only undone
                // by a later Rollback.
                if (!CheckConsistency())
                {
                    e.Cancel = true; // キャンセル
                    return;
                }

                // GXデバイスの最適化
                DataManager.OptimizeDeviceData(_settingType, _settingIndex);

                // コミット
                try
                {
                    // OptimizeDeviceData has already run before Commit, so its result is part of
                    // what gets committed.
                    dataManager = DataManager.GetInstance();
                    dataManager.Commit();
                }
                catch (AppException ex)
                {
                    // メッセージ出力
                    ex.ShowMessageBox(CLASS_CODE, 0);
                    // A failed commit shows the error and keeps the dialog open instead of closing
                    // it with uncommitted data.
                    e.Cancel = true;
                }
            }
            // Cancelの場合
            else if (((Form)sender).DialogResult == DialogResult.Cancel)
            {
                // データ変更中の場合
                if (isChanged)
                {
                    // ダイアログの出力
                    var ctrlError = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0,
                        Resources.DialogCancelConfirmMessage);
                    // The user is asked only when isChanged is set; any answer other than OK keeps
                    // the form open and skips the rollback.
                    var dialogResult = ctrlError.ShowMessageBox();
                    if (dialogResult != DialogResult.OK)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                dataManager = DataManager.GetInstance();
                // Rolls back everything written during this session, including detail-array edits
                // made by the grid handlers and data stored by the confirm button.
                dataManager.Rollback();
            }
        }

        /// <summary>
        ///     画面からMailContentDataを取得する
        /// </summary>
        private MailContentData GetMailContentDataFromScreen()
        {
            // Builds a new object from the controls; if neither radio is checked, MailContentType
            // keeps the default value of a new MailContentData.
            var mailContentData = new MailContentData();
            if (rdoMailContentTypeSimple.BoolValue) mailContentData.MailContentType = MailContentType.Simple;
            if (rdoMailContentTypeDetail.BoolValue) mailContentData.MailContentType = MailContentType.Detail;
            mailContentData.StrTitle = txtTitle.StringValue;
            mailContentData.StrBody = txtBody.StringValue;
            mailContentData.BTag = chkTag.BoolValue;
            // Reuses the stored detail array rather than copying it. Arrays are references, so
            // changes already made by the grid handlers carry over into the object written back.
            mailContentData.MailContentDetailDataArray = GetMailContentData().MailContentDetailDataArray;
            return mailContentData;
        }

        /// <summary>
        ///     必須の項目のチェックを実施する
        /// </summary>
        private bool CheckRequired()
        {
            // 必須の項目のチェック
            return true;
        }

        /// <summary>
        ///     矛盾のチェックを実施する
        /// </summary>
        private bool CheckConsistency()
        {
            // 矛盾のチェック
            var appCheckResult = CheckConsistencyMailContent();
            // Shows the first error found and returns false, so FormClosing cancels the close.
            if (appCheckResult.IsError)
            {
                appCheckResult.ShowMessageBox(CLASS_CODE, 0);
                return false;
            }

            // 正常
            return true;
        }

        /// <summary>
        ///     メール本文の矛盾のチェックを実施する
        /// </summary>
        private AppCheckResult CheckConsistencyMailContent()
        {
            // Key index i pairs with MailContentDetailDataArray[i] and with grid row i +
            // Rows.Fixed.
            var keys = new string[2];
            keys[0] = "<DATA1>";
            keys[1] = "<DATA2>";
            var dataManager = DataManager.GetInstance();
            var mailContentData = GetMailContentData();
            // All the tag checks below run only when the Detail type is chosen and tags are
            // enabled; any other combination always passes.
            if (mailContentData.MailContentType == MailContentType.Detail && mailContentData.BTag)
            {
                AppCheckResult appCheckResult;

                // タイトルのタグ情報書式チェック
                appCheckResult = DataManager.CheckMailContentTagFormat(mailContentData.StrTitle, MailType.EventMail,
                    Resources.MailContentFormTxtTitleItemName);
                if (appCheckResult.IsError) return appCheckResult;
                // 本文のタグの書式チェック
                appCheckResult = DataManager.CheckMailContentTagFormat(mailContentData.StrBody, MailType.EventMail,
                    Resources.MailContentFormTxtBodyItemName);
                if (appCheckResult.IsError) return appCheckResult;

                // Title and body are checked together, so a key counts as used if it appears in
                // either one.
                var tagStrings = new List<string> {mailContentData.StrTitle, mailContentData.StrBody};

                // 添付データ数のチェック
                appCheckResult = DataManager.CheckMailContentTagCount(tagStrings, MailType.EventMail);
                // The count check's own result is replaced by a MailContentTagCountCheckError
                // built with this form's class code.
                if (appCheckResult.IsError)
                {
                    AppError appError = new MailContentTagCountCheckError(
                        new DataManagerErrorCode(CLASS_CODE, 0));
                    return new AppCheckResult(appError);
                }

                // 添付データの必須チェック
                for (var i = 0; i < keys.Length; i++)
                    if (mailContentData.MailContentDetailDataArray[i].BAttached &&
                        mailContentData.MailContentDetailDataArray[i].IDeviceDataIndex == -1)
                    {
                        // An attached row whose IDeviceDataIndex is still -1 means no device data
                        // has been chosen; it is reported as required, using that row's key.
                        AppError appError = new MailContentDetailDataRequiredError(
                            new DataManagerErrorCode(CLASS_CODE, 0), keys[i]);
                        return new AppCheckResult(appError);
                    }

                // 添付データのフォーマットチェック(文字列)
                for (var i = 0; i < keys.Length; i++)
                {
                    // An attached row whose key appears in neither the title nor the body fails
                    // the text-format check.
                    if (mailContentData.MailContentDetailDataArray[i].BAttached &&
                        !DataManager.IsContainsListData(tagStrings, MailType.EventMail, keys[i]))
                    {
                        AppError appError = new MailContentDetailDataFormatCheckTextError(
                            new DataManagerErrorCode(CLASS_CODE, 0),
                            MailType.EventMail, keys[i]);
                        return new AppCheckResult(appError);
                    }
                }

                // 添付データのフォーマットチェック(データ)
                for (var i = 0; i < keys.Length; i++)
                {
                    // The reverse case: a key used in the title or body whose row is not attached
                    // fails the data-format check. The three loops run in order, so required
                    // errors are reported before format errors.
                    if (!mailContentData.MailContentDetailDataArray[i].BAttached &&
                        DataManager.IsContainsListData(tagStrings, MailType.EventMail, keys[i]))
                    {
                        AppError appError =
                            new MailContentDetailDataFormatCheckDataError(new DataManagerErrorCode(CLASS_CODE, 0),
                                MailType.EventMail, keys[i]);
                        return new AppCheckResult(appError);
                    }
                }
            }

            // Returning a default AppCheckResult means no error was found.
            return new AppCheckResult();
        }

        /// <summary>
        ///     画面情報が変更されたときの処理を行う
        /// </summary>
        private void DataChanged(object sender, EventArgs e)
        {
            // Shared by every edit control and by the grid's ChangeEdit event; it refreshes the
            // enabled states that depend on the sender and then marks the form as changed.
            RedrawControls(sender);

            // データ変更
            isChanged = true;
        }

        /// <summary>
        ///     コントロールを再表示する
        /// </summary>
        private void RedrawControls(object sender)
        {
            // 初回
            if (sender == null)
            {
                // Used from Load with no sender. The Simple radio has no branch of its own, so the
                // Detail radio's branch does the work. When Simple is checked by the user, Detail
                // is unchecked too, which raises Detail's CheckedChanged and reaches the same
                // branch.
                RedrawControls(rdoMailContentTypeSimple);
                RedrawControls(rdoMailContentTypeDetail);
            }

            // メール本文種別(詳細)の場合
            if (sender == rdoMailContentTypeDetail)
            {
                // Title, body and the tag check box are editable only when the Detail type is
                // chosen.
                if (rdoMailContentTypeDetail.Checked)
                {
                    txtTitle.Enabled = true;
                    txtBody.Enabled = true;
                    chkTag.Enabled = true;
                }
                else
                {
                    txtTitle.Enabled = false;
                    txtBody.Enabled = false;
                    chkTag.Enabled = false;
                }
                // Cascades to the tag check box so the tag group and the grid follow the new
                // state.
                RedrawControls(chkTag);
            }

            // メール本文(タグ情報を入れる)の場合
            if (sender == chkTag)
            {
                // Grid column 0 (the check box) is shown only when tags are on; column 1 takes its
                // place when they are off.
                if (chkTag.Checked)
                {
                    grpTag.Enabled = true;
                    grdAttachedData.Enabled = true;
                    grdAttachedData.Cols[0].Visible = true;
                    grdAttachedData.Cols[1].Visible = false;
                }
                else
                {
                    grpTag.Enabled = false;
                    grdAttachedData.Enabled = false;
                    grdAttachedData.Cols[0].Visible = false;
                    grdAttachedData.Cols[1].Visible = true;
                }
                // Repaints the rows because the style and check values in RedrawGrid depend on
                // chkTag.
                RedrawGrid();
            }
        }

        /// <summary>
        /// Rewrites the check box (column 0), the style and the device data title (column 3) of
        /// each data row from the stored detail array.
        /// </summary>
        private void RedrawGrid()
        {
            var mailContentData = GetMailContentData();
            var detailDatas = mailContentData.MailContentDetailDataArray;
            for (var i = 0; i < detailDatas.Length; i++)
            {
                // Maps data index to grid row. With one fixed header row, index 0 goes to row 1
                // and index 1 to row 2.
                var row = i + grdAttachedData.Rows.Fixed;
                // 無効のデータの場合
                if (!chkTag.Checked || !detailDatas[i].BAttached)
                {
                    // A row counts as disabled when tags are off or the row is not attached; its
                    // check box is cleared and its title emptied. The colour tells apart "tags on
                    // but not attached" from "tags off".
                    if (chkTag.Checked)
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
                    // An index of -1 means no device data has been chosen, so the title cell stays
                    // empty.
                    if (detailDatas[i].IDeviceDataIndex == -1)
                    {
                        grdAttachedData[row, 3] = "";
                    }
                    else
                    {
                        grdAttachedData[row, 3] =
                            DataManager.GetDeviceDataTitle(_settingType, _settingIndex,
                                detailDatas[i].IDeviceDataIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the button in column 4 of a data row, which opens DeviceDataForm to set that
        /// row's device data.
        /// </summary>
        private void grdAttachedData_CellButtonClick(object sender, RowColEventArgs e)
        {
            var row = e.Row;
            var col = e.Col;
            // 添付データ列の場合
            if (col == 4 && row >= grdAttachedData.Rows.Fixed && row < grdAttachedData.Rows.Count)
            {
                // Converts the grid row back to a detail array index, for example row 2 minus one
                // fixed row gives index 1.
                var dataIndex = row - grdAttachedData.Rows.Fixed;
                var detailData = GetMailContentData().MailContentDetailDataArray[dataIndex];

                // 無効のデータの場合
                if (!detailData.BAttached)
                    return;

                // DeviceData選択ボタンの場合
                // 添付データのDeviceDataの登録数をチェック
                var deviceDataIndex = detailData.IDeviceDataIndex;
                // With no device data yet, CheckAddDeviceDataCount both checks that another one
                // may be added and returns through out the index the new one will use. If it
                // reports an error, no dialog opens.
                if (deviceDataIndex == -1)
                {
                    var appCheckResult = DataManager.CheckAddDeviceDataCount(_settingType, _settingIndex,
                        out deviceDataIndex);
                    if (appCheckResult.IsError)
                    {
                        appCheckResult.ShowMessageBox(CLASS_CODE, 0);
                        return;
                    }
                }

                // The form is disposed after its dialog closes.
                using (var deviceDataForm = new DeviceDataForm())
                {
                    // Formを表示する
                    deviceDataForm.SettingType = _settingType;
                    deviceDataForm.SettingIndex = _settingIndex;
                    deviceDataForm.DeviceDataIndex = deviceDataIndex;
                    deviceDataForm.MailContentDataIndex = dataIndex;
                    var dialogResult = deviceDataForm.ShowDialog();
                    if (dialogResult == DialogResult.OK)
                    {
                        isChanged = true;
                        var mailContentData = GetMailContentData();
                        // The index is stored only on OK, so an index obtained above for a
                        // cancelled dialog is not kept in the detail array.
                        mailContentData.MailContentDetailDataArray[dataIndex].IDeviceDataIndex = deviceDataIndex;
                        SetMailContentData(mailContentData);
                        RedrawGrid();
                    }
                }
            }
        }

        /// <summary>
        /// Reacts to the user ticking a row's check box in column 0 and stores that state as
        /// BAttached.
        /// </summary>
        private void grdAttachedData_CellChanged(object sender, RowColEventArgs e)
        {
            var keys = new string[2];
            keys[0] = "<DATA1>";
            keys[1] = "<DATA2>";
            // Skips changes made during loading and while the grid is disabled, including the
            // writes RedrawGrid makes when tags are turned off.
            if (!isLoaded || !grdAttachedData.Enabled)
                return;

            var row = e.Row;
            var col = e.Col;
            // 送信するの場合
            if (col == 0 && row > 0 && row < grdAttachedData.Rows.Count)
            {
                // Row 1 gives index 0 and key "<DATA1>", assuming one fixed row as the row > 0
                // test implies.
                var dataIndex = row - grdAttachedData.Rows.Fixed;
                var key = keys[dataIndex];

                // 矛盾のチェック(ファイル名に使用している項目か)
                if ((bool)grdAttachedData[row, col] &&
                    DataManager.GetDeviceDataContinuous(_settingType, _settingIndex))
                {
                    // Ticking is refused when GetDeviceDataContinuous is true for this setting: an
                    // error is shown and the cell is set back to false before anything is stored.
                    var ctrlError = new SaveFileNameDeviceError(CLASS_CODE, 0, _settingType);
                    ctrlError.ShowMessageBox();
                    // 元に戻す
                    grdAttachedData[row, col] = false;
                    return;
                }

                // 使用状況を更新する
                var mailContentData = GetMailContentData();
                // Writes straight into the stored detail array, with no SetMailContentData call,
                // and then repaints the rows.
                mailContentData.MailContentDetailDataArray[dataIndex].BAttached = (bool)grdAttachedData[row, col];
                RedrawGrid();
                isChanged = true;
            }
        }

        /// <summary>
        /// Handles both single and double clicks on the key column (2); each one toggles that row's
        /// check box in column 0, and the CellChanged handler then applies the change.
        /// </summary>
        private void grdAttachedData_MouseClick(object sender, MouseEventArgs e)
        {
            var row = grdAttachedData.MouseRow;
            var col = grdAttachedData.MouseCol;

            // All four conditions must hold: left button, key column, grid enabled and a data row
            // rather than the header.
            if (e.Button == MouseButtons.Left)
                // 添付CSVファイル列の場合
                if (col == 2)
                    if (grdAttachedData.Enabled)
                        // チェックボックス項目の場合
                        if (row >= grdAttachedData.Rows.Fixed && row < grdAttachedData.Rows.Count)
                            grdAttachedData[row, 0] = !(bool)grdAttachedData[row, 0];
        }

        /// <summary>
        /// Stores the screen values into DataManager before checking, because the check and the
        /// confirm form both read the stored data. The values stay stored even when the check
        /// fails.
        /// </summary>
        private void btnMailContentConfirm_Click(object sender, EventArgs e)
        {
            SetMailContentData(GetMailContentDataFromScreen());

            // 矛盾のチェック
            var appCheckResult = CheckConsistencyMailContent();
            if (appCheckResult.IsError)
            {
                appCheckResult.ShowMessageBox(CLASS_CODE, 0);
                return;
            }

            // The confirm form is shown modally with the mail type fixed to EventMail, and its
            // result is ignored.
            using (var mailContentConfirmForm = new MailContentConfirmForm())
            {
                // Formを表示する
                mailContentConfirmForm.SettingType = _settingType;
                mailContentConfirmForm.SettingIndex = _settingIndex;
                mailContentConfirmForm.MailType = MailType.EventMail;
                mailContentConfirmForm.ShowDialog();
            }
        }

        /// <summary>
        ///     MailContentDataを取得する
        /// </summary>
        private MailContentData GetMailContentData()
        {
            // Returns the MailContentData stored for the current setting type and index. An index
            // left at -1 makes the array access throw.
            var dataManager = DataManager.GetInstance();
            var mailContentData = new MailContentData();

            // For any other setting type, the new empty object created above is returned, and it
            // is not stored anywhere.
            switch (_settingType)
            {
                case SettingType.Logging:
                    var loggingTransferData = dataManager.SettingData.LoggingSettingDataArray[_settingIndex]
                        .LoggingTransferData;
                    mailContentData = loggingTransferData.MailContentData;
                    break;
                case SettingType.Event:
                    var eventTransferData = dataManager.SettingData.EventSettingDataArray[_settingIndex]
                        .EventTransferData;
                    mailContentData = eventTransferData.MailContentData;
                    break;
                case SettingType.Report:
                    var reportTransferData = dataManager.SettingData.ReportSettingDataArray[_settingIndex]
                        .ReportTransferData;
                    mailContentData = reportTransferData.MailContentData;
                    break;
                default:
                    break;
            }
            return mailContentData;
        }

        /// <summary>
        ///     MailContentDataを設定する
        /// </summary>
        private void SetMailContentData(MailContentData mailContentData)
        {
            // Replaces the MailContentData of the current setting in DataManager. These changes
            // take effect only after Commit and are undone by Rollback.
            var dataManager = DataManager.GetInstance();

            switch (_settingType)
            {
                case SettingType.Logging:
                    var loggingTransferData = dataManager.SettingData.LoggingSettingDataArray[_settingIndex]
                        .LoggingTransferData;
                    loggingTransferData.MailContentData = mailContentData;
                    break;
                case SettingType.Event:
                    var eventTransferData = dataManager.SettingData.EventSettingDataArray[_settingIndex]
                        .EventTransferData;
                    eventTransferData.MailContentData = mailContentData;
                    break;
                case SettingType.Report:
                    var reportTransferData = dataManager.SettingData.ReportSettingDataArray[_settingIndex]
                        .ReportTransferData;
                    reportTransferData.MailContentData = mailContentData;
                    break;
                // For any other setting type the data passed in is dropped.
                default:
                    break;
            }
        }

        /// <summary>
        ///     呼出元設定種別 をセットする
        /// </summary>
        public SettingType SettingType
        {
            // Write-only; it must be set before the form is shown, because Load and every data
            // access read it.
            set
            {
                _settingType = value;
            }
        }

        /// <summary>
        ///     呼出元設定種別インデックス をセットする
        /// </summary>
        public int SettingIndex
        {
            // Write-only; it indexes the settings array for the type set above, so it must be set
            // before the form is shown.
            set
            {
                _settingIndex = value;
            }
        }
    }
}
