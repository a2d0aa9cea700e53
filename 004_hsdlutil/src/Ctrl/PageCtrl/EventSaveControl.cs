/*
 * Binds one event setting's save options to an editing page. EnterPage copies the stored
 * EventSaveData from the DataManager singleton into the controls. While the user edits,
 * DataChanged keeps control visibility, default values and the three file-split flags in step.
 * LeavePage rebuilds an EventSaveData from the controls, stores it, validates it and commits.
 * Every access goes to the entry at the owning setting control's SettingIndex in
 * EventSettingDataArray. Condition, transfer and file-name details are edited in modal forms that
 * work on that same stored entry, after which this page only redraws its grid and labels from the
 * data. _isChanged is set by edits and accepted dialogs and cleared at the end of EnterPage.
 */
namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
    using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
    using GalleRex.QD81DL96.HSDLUtil.Data;
    using GalleRex.QD81DL96.HSDLUtil.Data.Common;
    using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
    using GalleRex.QD81DL96.HSDLUtil.Data.Error;
    using GalleRex.QD81DL96.HSDLUtil.Properties;

    public partial class EventSaveControl : PageControl
    {
        #region クラス定数定義
        //------------------------------------------------------------------------
        // クラス定数定義
        //------------------------------------------------------------------------
        /// <summary>クラスコード</summary>
        private const ushort CLASS_CODE = 0x50B; // 1291(0x50B)

        /// <summary>グリッド行インデックス(単純条件)</summary>
        private const int SIMPLE_GRID_ROW = 1;
        #endregion

        #region コンストラクタ
        //------------------------------------------------------------------------
        // コンストラクタ
        //------------------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EventSaveControl()
        {
            // This must run first. It creates the controls and wires DataChanged to the split
            // check boxes, the radio buttons and the editable boxes, so every later value
            // assignment in this class raises that handler.
            InitializeComponent();

            // ダイアログに表示する項目名を指定する。
            this.txtMail.ItemName = Resources.EventSaveControlTxtMailItemName;
            this.txtFtp.ItemName = Resources.EventSaveControlTxtFtpItemName;
            // This grid item name is the one reported by CheckConsistency when the condition split
            // is checked but no condition is stored.
            this.grdCondition.ItemName = Resources.EventSaveControlGrdConditionItemName;
            this.txtFileSize.ItemName = Resources.EventSaveControlTxtFileSizeItemName;
            this.txtLineSize.ItemName = Resources.EventSaveControlTxtLineSizeItemName;
            this.txtFileCount.ItemName = Resources.EventSaveControlTxtFileCountItemName;
            this.txtSaveFileNameExample.ItemName = Resources.EventSaveControlTxtSaveFileExampleItemName;
            this.txtFileName.ItemName = Resources.EventSaveControlTxtFileNameItemName;
            // This limits the typed base name to 32 characters. RedrawLabels and the DataManager
            // name helpers build the full save file name texts from it.
            this.txtFileName.MaxLength = 32;
        }
        #endregion

        #region PageControlオーバーライドメソッド
        //------------------------------------------------------------------------
        // PageControlオーバーライドメソッド
        //------------------------------------------------------------------------
        /// <summary>
        /// ページに入る前に必要な処理を行う。
        /// </summary>
        public override void EnterPage()
        {
            base.EnterPage();
            DataManager dataManager = DataManager.GetInstance();
            // This opens a change session on the manager. LeavePage calls Commit on the same
            // manager once its checks pass.
            dataManager.StartChange();
            int settingIndex = this._settingControl.SettingIndex;
            // The stored entry is read once. Each assignment below fires DataChanged, which sets
            // _isChanged and writes the check flags back into this same entry, so the flag is
            // cleared again at the end.
            EventSaveData saveData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventSaveData;

            // データをコントロールに反映させる。
            this.txtFileName.StringValue = saveData.StrFileName;
            this.chkFileChangeTypeLine.BoolValue = saveData.BFileChangeLine;
            this.chkFileChangeTypeFileSize.BoolValue = saveData.BFileChangeFileSize;
            this.chkFileChangeTypeCondition.BoolValue = saveData.BFileChangeCondition;
            this.txtLineSize.IntValue = saveData.ILineSize;
            this.txtFileSize.IntValue = saveData.IFileSize;
            this.txtFileCount.IntValue = saveData.IFileCount;
            // Both radio buttons are set from the one enum value, so a value other than Overwrite
            // or Stop leaves neither button checked.
            this.rdoFileExcessTypeOverwrite.BoolValue = saveData.FileExcessType == FileExcessType.Overwrite;
            this.rdoFileExcessTypeStop.BoolValue = saveData.FileExcessType == FileExcessType.Stop;
            // A null sender makes RedrawControls run once for each of the three split check boxes
            // and for the file name box. This refreshes visibility, default values and labels in
            // one pass.
            this.RedrawControls(null);
            // The grid is drawn even when the condition check box is clear, so the row shows the
            // stored condition while the grid is disabled.
            this.RedrawGrid();

            // データ変更フラグをクリアする。
            this._isChanged = false;
        }

        /// <summary>
        /// ページを離れる前に必要な処理を行う。
        /// </summary>
        /// <param name="isCanceled">画面遷移のキャンセルフラグ。リターン値として扱う。</param>
        /// <param name="isRequiredCheck">必須チェックを実施する場合はtrue</param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            base.LeavePage(ref isCanceled, isRequiredCheck);

            // The required check runs only when the caller asks for it. A false result cancels the
            // page change before anything is written back.
            if (isRequiredCheck && !this.CheckRequired())
            {
                isCanceled = true;
                return;
            }

            DataManager dataManager = DataManager.GetInstance();

            // コントロールの値を取得する。
            EventSaveData saveData = new EventSaveData();

            // コントロールで扱う項目は、コントロールから取得した値を設定する。
            saveData.SaveFileNameData = dataManager.SettingData.EventSettingDataArray[this._settingControl.SettingIndex].EventSaveData.SaveFileNameData;
            // SaveFileNameData, copied just above, is edited only through SaveFileNameForm. The
            // new object therefore keeps the stored value instead of taking one from this page.
            saveData.StrFileName = this.txtFileName.StringValue;
            saveData.BFileChangeLine = this.chkFileChangeTypeLine.BoolValue;
            saveData.BFileChangeFileSize = this.chkFileChangeTypeFileSize.BoolValue;
            saveData.BFileChangeCondition = this.chkFileChangeTypeCondition.BoolValue;
            saveData.ILineSize = this.txtLineSize.IntValue;
            saveData.IFileSize = this.txtFileSize.IntValue;
            saveData.IFileCount = this.txtFileCount.IntValue;
            // The two checks run in turn. If neither button is checked, FileExcessType keeps
            // whatever a new EventSaveData starts with.
            if (this.rdoFileExcessTypeOverwrite.BoolValue)
            {
                saveData.FileExcessType = FileExcessType.Overwrite;
            }

            if (this.rdoFileExcessTypeStop.BoolValue)
            {
                saveData.FileExcessType = FileExcessType.Stop;
            }

            // コントロールで扱わない項目は、DBから取得した値を設定する。
            int settingIndex = this._settingControl.SettingIndex;
            // The condition fields are changed directly on the stored entry by
            // SaveConditionCompareForm and btnDelete_Click, so they are carried over unchanged.
            saveData.SimpleConditionData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventSaveData.SimpleConditionData;
            saveData.BComplex = dataManager.SettingData.EventSettingDataArray[settingIndex].EventSaveData.BComplex;
            saveData.CombinationType = dataManager.SettingData.EventSettingDataArray[settingIndex].EventSaveData.CombinationType;
            saveData.ConditionCompareDataArray = dataManager.SettingData.EventSettingDataArray[settingIndex].EventSaveData.ConditionCompareDataArray;
            // The new object replaces the stored entry before validation, because CheckConsistency
            // and the DataManager checks read the stored entry. A failed check therefore cancels
            // the page change but leaves these values stored.
            dataManager.SettingData.EventSettingDataArray[settingIndex].EventSaveData = saveData;

            // 整合性チェックを行う。
            if (!this.CheckConsistency())
            {
                isCanceled = true;
                return;
            }

            // デバイスデータの最適化を行う。
            DataManager.OptimizeDeviceData(this._settingControl.SettingType, this._settingControl.SettingIndex);

            // データ管理クラスをコミットする。
            try
            {
                // If Commit throws AppException, its message is shown under this class code and
                // the page change is cancelled. Other exception types are not caught here.
                dataManager.Commit();
            }
            catch (AppException ex)
            {
                ex.ShowMessageBox(CLASS_CODE, 0);
                isCanceled = true;
            }
        }
        #endregion

        #region private メソッド
        /// <summary>
        /// 必須チェックを行う。
        /// </summary>
        /// <returns>true:チェックOK false:チェックNG</returns>
        private bool CheckRequired()
        {
            return true;
        }

        /// <summary>
        /// 整合性チェックを行う。
        /// </summary>
        /// <returns>true:チェックOK false:チェックNG</returns>
        private bool CheckConsistency()
        {
            // チェックエラーがあった場合はこのリストに追加する。
            List<AppError> errorList = new List<AppError>();

            DataManager dataManager = DataManager.GetInstance();
            int settingIndex = this._settingControl.SettingIndex;

            // Each empty-text check in this method tests the raw Text of its box and runs only
            // while that box is Enabled.
            if (this.txtFileName.Enabled)
            {
                if (string.IsNullOrEmpty(this.txtFileName.Text))
                {
                    errorList.Add(new DataRequiredError(CLASS_CODE, 0, this.txtFileName.ItemName));
                }
            }

            // At least one of the three split types must be checked. With all three clear, a
            // single error naming the split type item is added.
            if (!(this.chkFileChangeTypeLine.Checked || this.chkFileChangeTypeFileSize.Checked || this.chkFileChangeTypeCondition.Checked))
            {
                errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, Resources.SaveFileChangeTypeItemName));
            }

            // 行数の未入力チェック
            if (this.txtLineSize.Enabled)
            {
                if (string.IsNullOrEmpty(this.txtLineSize.Text))
                {
                    errorList.Add(new DataRequiredError(CLASS_CODE, 0, this.txtLineSize.ItemName));
                }
            }

            // ファイルサイズの未入力チェック
            if (this.txtFileSize.Enabled)
            {
                if (string.IsNullOrEmpty(this.txtFileSize.Text))
                {
                    errorList.Add(new DataRequiredError(CLASS_CODE, 0, this.txtFileSize.ItemName));
                }
            }

            // ファイル数の未入力チェック
            if (this.txtFileCount.Enabled)
            {
                if (string.IsNullOrEmpty(this.txtFileCount.Text))
                {
                    errorList.Add(new DataRequiredError(CLASS_CODE, 0, this.txtFileCount.ItemName));
                }
            }

            // 単純条件の必須チェック
            if (this.grdCondition.Enabled)
            {
                // The simple condition is read from the stored entry because it is edited by
                // dialog and never held in a control.
                TriggerConditionCompareData simpleConditionData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventSaveData.SimpleConditionData;

                // ファイルを分割する条件：条件、かつ、単純条件なしの場合は必須としてエラーを返す。
                // ただし、複雑条件時は、単純条件は未登録のままでよい。
                // その状態で他が登録済みの場合は、単純条件はnullでもエラーを返さない。
                if (this.chkFileChangeTypeCondition.Checked && simpleConditionData == null
                    && !dataManager.SettingData.EventSettingDataArray[settingIndex].EventSaveData.BComplex)
                {
                    errorList.Add(new DataRequiredError(CLASS_CODE, 0, this.grdCondition.ItemName));
                }
            }

            // 保存ファイル名重複チェック
            AppCheckResult result = DataManager.CheckSaveDataFileNameDuplicate(
                                        this._settingControl.SettingType);
            // The duplicate check is given only the setting type, not this index. Its errors are
            // added exactly as returned.
            if (result.IsError)
            {
                errorList.AddRange(result.ErrorList);
            }

            // 収集周期チェック
            EventIntervalData eventIntervalData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventIntervalData;
            // For high-speed collection, three known error types are mapped to this page's own
            // messages and any other error is passed through as returned. Other interval types use
            // the device point check instead.
            if (eventIntervalData.EventIntervalType == EventIntervalType.HighSpeed)
            {
                // 収集周期がHighSpeedのときのチェック
                result = DataManager.CheckIntervalTypeHighSpeed(this._settingControl.SettingType, this._settingControl.SettingIndex);
                if (result.IsError)
                {
                    foreach (AppError error in result.ErrorList)
                    {
                        if (error is IntervalTypeHighSpeedCheckAccessCpuError)
                        {
                            errorList.Add(new CtrlError(
                                GuiIconIdType.Error, CLASS_CODE, 0, Resources.IntervalTypeHighSpeedCheckAccessCpuErrorMessage));
                        }
                        else if (error is IntervalTypeHighSpeedCheckDeviceError)
                        {
                            errorList.Add(new CtrlError(
                                GuiIconIdType.Error, CLASS_CODE, 0, Resources.IntervalTypeHighSpeedCheckDeviceErrorMessage));
                        }
                        else if (error is IntervalTypeHighSpeedCheckMaxPointsError)
                        {
                            errorList.Add(new CtrlError(
                                GuiIconIdType.Error, CLASS_CODE, 0, Resources.IntervalTypeHighSpeedCheckMaxPointsErrorMessage));
                        }
                        else
                        {
                            errorList.Add(error);
                        }
                    }
                }
            }
            else
            {
                // 収集周期がHighSpeed以外のときのチェック
                result = DataManager.CheckDeviceDataPoints(this._settingControl.SettingType, this._settingControl.SettingIndex);
                if (result.IsError)
                {
                    errorList.AddRange(result.ErrorList);
                }
            }

            // ファイルサイズ
            EventTransferData transferData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventTransferData;
            EventSaveData saveData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventSaveData;
            // With mail sending on and file-size splitting chosen, a size above 512 is rejected.
            // For example, 513 or 1024 adds an error, while 512 or less passes. The size comes
            // from the stored entry written in LeavePage.
            if (transferData.BMailSend)
            {
                if (saveData.BFileChangeFileSize)
                {
                    int size = saveData.IFileSize;
                    if (size > 512)
                    {
                        errorList.Add(new CtrlError(
                            GuiIconIdType.Error, CLASS_CODE, 0, Resources.SaveDataFileSizeMailErrorMessage));
                    }
                }
            }

            // トリガフィルタ数を取得し、チェックを行う。
            result = DataManager.CheckEventTriggerFilterCount(settingIndex);
            if (result.IsError)
            {
                errorList.AddRange(result.ErrorList);
            }

            // エラーがあれば、エラーダイアログを発生させる。
            result = new AppCheckResult(errorList);
            // All collected errors are shown together in one dialog. The false result makes
            // LeavePage cancel the page change.
            if (result.IsError)
            {
                result.ShowMessageBox(CLASS_CODE, 0);
                return false;
            }

            return true;
        }

        /// <summary>
        /// データが変更された時に実行される処理を行う。
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// チェックボックス、テキストが編集された時に発生する処理。
        /// </remarks>
        private void DataChanged(object sender, EventArgs e)
        {
            // The redraw runs before the flag is set. RedrawControls also writes the check box
            // states into the stored entry, so this handler changes both the page and the stored
            // data.
            this.RedrawControls(sender);
            this._isChanged = true;
        }

        /// <summary>
        /// コントロールを再描画する。
        /// </summary>
        /// <param name="sender">sender</param>
        private void RedrawControls(object sender)
        {
            // A null sender stands for first display. The method calls itself once per driving
            // control, and each of those calls also reaches the write-back section below.
            if (sender == null)
            {
                // ページを表示した時、コントロールを再描画するために処理する。
                this.RedrawControls(this.chkFileChangeTypeLine);
                this.RedrawControls(this.chkFileChangeTypeFileSize);
                this.RedrawControls(this.chkFileChangeTypeCondition);
                this.RedrawControls(this.txtFileName);
            }

            // 行数指定チェックボックス
            if (sender == this.chkFileChangeTypeLine)
            {
                // When checked, the editable line count is shown. When unchecked, that box is
                // hidden and a read-only box shows the DataManager default, and the stored
                // ILineSize is left as it was.
                if (this.chkFileChangeTypeLine.Checked == true)
                {
                    this.txtLineSize.Visible = true;
                    this.txtLineSizeDefault.Visible = false;
                }
                else
                {
                    this.txtLineSize.Visible = false;
                    this.txtLineSizeDefault.IntValue = DataManager.GetFileChangeLineDefault();
                    this.txtLineSizeDefault.Visible = true;
                }
            }

            // ファイルサイズ指定チェックボックス
            if (sender == this.chkFileChangeTypeFileSize)
            {
                // This works like the line branch, but the default depends on whether mail sending
                // is on. That is why btnTransfer_Click runs this branch again after the transfer
                // dialog.
                if (this.chkFileChangeTypeFileSize.Checked == true)
                {
                    this.txtFileSize.Visible = true;
                    this.txtFileSizeDefault.Visible = false;
                }
                else
                {
                    this.txtFileSize.Visible = false;
                    DataManager dataManager = DataManager.GetInstance();
                    int settingIndex = this._settingControl.SettingIndex;
                    EventTransferData transferData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventTransferData;
                    this.txtFileSizeDefault.IntValue = DataManager.GetFileChangeFileSizeDefault(transferData.BMailSend);
                    this.txtFileSizeDefault.Visible = true;
                }
            }

            // 条件指定チェックボックス
            if (sender == this.chkFileChangeTypeCondition)
            {
                // チェックボックスによって、関連するコントロールを有効化/無効化
                if (this.chkFileChangeTypeCondition.Checked == true)
                {
                    // Enabling also redraws the grid, which redraws the buttons. The RedrawButtons
                    // call after the if/else covers the unchecked case, where the delete button
                    // must turn off.
                    this.grdCondition.Enabled = true;
                    this.btnEdit.Enabled = true;
                    this.RedrawGrid();
                }
                else
                {
                    this.grdCondition.Enabled = false;
                    this.btnEdit.Enabled = false;
                }

                this.RedrawButtons();
            }

            // ファイル名テキスト
            if (sender == this.txtFileName)
            {
                // Only a file name change updates the footer label. RedrawLabels also refreshes
                // the name format, the example and the transfer summaries.
                this.RedrawLabels(sender);
            }

            // 変更データを反映する
            int saveSettingIndex = this._settingControl.SettingIndex;
            // Text boxes and radio buttons reach this part too but change nothing here. Only the
            // three split check boxes are copied into the stored entry.
            DataManager dmanager = DataManager.GetInstance();
            EventSaveData saveData = dmanager.SettingData.EventSettingDataArray[saveSettingIndex].EventSaveData;
            if (sender == this.chkFileChangeTypeLine)
            {
                saveData.BFileChangeLine = this.chkFileChangeTypeLine.BoolValue;
            }

            if (sender == this.chkFileChangeTypeFileSize)
            {
                saveData.BFileChangeFileSize = this.chkFileChangeTypeFileSize.BoolValue;
            }

            if (sender == this.chkFileChangeTypeCondition)
            {
                saveData.BFileChangeCondition = this.chkFileChangeTypeCondition.BoolValue;
            }

            // Assigning the entry back also covers the case where EventSaveData is a value type,
            // whose fields edited above would otherwise sit only in a local copy.
            dmanager.SettingData.EventSettingDataArray[saveSettingIndex].EventSaveData = saveData;
        }

        /// <summary>
        /// グリッドを再描画する。
        /// </summary>
        private void RedrawGrid()
        {
            DataManager dataManager = DataManager.GetInstance();
            int settingIndex = this._settingControl.SettingIndex;
            EventSaveData saveData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventSaveData;

            // グリッドの表示を再描画する。
            TriggerConditionCompareData simpleConditionData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventSaveData.SimpleConditionData;
            // Row 1 is the data row below the header of the two-row grid. Column 0 gets the
            // compare type text and column 1 the summary, both built by DataManager from the
            // simple condition, which may be null after a delete, and from the complex flag.
            this.grdCondition.SetValue(
                SIMPLE_GRID_ROW,
                0,
                DataManager.GetSaveConditionCompareType(simpleConditionData, saveData.BComplex));
            this.grdCondition.SetValue(
                SIMPLE_GRID_ROW,
                1,
                DataManager.GetSaveConditionCompareSummary(
                    simpleConditionData,
                    this._settingControl.SettingType,
                    this._settingControl.SettingIndex,
                    saveData.BComplex,
                    saveData.CombinationType));

            //  グリッド関連のボタンを再描画する。
            this.RedrawButtons();
        }

        /// <summary>
        /// ボタンを再描画する。
        /// </summary>
        private void RedrawButtons()
        {
            DataManager dataManager = DataManager.GetInstance();
            int settingIndex = this._settingControl.SettingIndex;

            // 削除ボタンを有効化/無効化
            TriggerConditionCompareData simpleConditionData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventSaveData.SimpleConditionData;
            bool complex = dataManager.SettingData.EventSettingDataArray[settingIndex].EventSaveData.BComplex;
            // Delete is enabled only while the condition split is checked and something is stored.
            // For example, checked with a null simple condition and BComplex false gives disabled,
            // while the same with BComplex true gives enabled.
            this.btnDelete.Enabled = this.chkFileChangeTypeCondition.Checked && (simpleConditionData != null || complex);
        }

        /// <summary>
        /// ラベルを再描画する。
        /// </summary>
        /// <param name="sender">sender</param>
        private void RedrawLabels(object sender)
        {
            // ファイル名テキスト
            if (sender == this.txtFileName)
            {
                // ファイルタイプによってHsd拡張子の注釈ラベルを操作する。
                FileTypeData fileTypeData = DataManager.GetFileTypeData(this._settingControl.SettingType, this._settingControl.SettingIndex);
                // Binary file types use the binary footer format and all others use the CSV one.
                // Each is filled with the current text as the format argument.
                if (fileTypeData.BBinary)
                {
                    this.lblFileNameFooter.Text = string.Format(Resources.SaveFileNameFooterBinaryFormat, this.txtFileName.Text);
                }
                else
                {
                    this.lblFileNameFooter.Text = string.Format(Resources.SaveFileNameFooterCsvFormat, this.txtFileName.Text);
                }
            }

            // The format and example texts are rebuilt for every sender, so dialog handlers that
            // pass their own button still get these updates.
            this.txtSaveFileNameFormat.Text = DataManager.GetSaveFileNameFormatText(
                                this._settingControl.SettingType,
                                this._settingControl.SettingIndex,
                                this.txtFileName.StringValue);
            this.txtSaveFileNameExample.Text = DataManager.GetSaveFileNameExampleText(
                                this._settingControl.SettingType,
                                this._settingControl.SettingIndex,
                                this.txtFileName.StringValue);

            // 転送方式の編集を反映させる。
            DataManager dataManager = DataManager.GetInstance();
            int settingIndex = this._settingControl.SettingIndex;
            EventTransferData transferData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventTransferData;
            // The summaries come from the stored transfer data, so after TransferForm returns OK
            // these read-only boxes show the new settings.
            this.txtFtp.Text = transferData.StrFtpSummary;
            this.txtMail.Text = transferData.StrMailSummary;
        }
        #endregion

        #region Eventハンドラ
        //------------------------------------------------------------------------
        // Eventハンドラ
        //------------------------------------------------------------------------
        /// <summary>
        /// 編集ボタンのクリック時に実行される処理を行う。
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            DataManager dataManager = DataManager.GetInstance();
            int settingIndex = this._settingControl.SettingIndex;

            // 編集ボタン押下時、選択しているチェック状態を反映させる。
            EventSaveData saveData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventSaveData;
            // The dialog works on the stored entry, so the current check states are pushed into it
            // first. They stay written even if the dialog is cancelled.
            saveData.BFileChangeLine = this.chkFileChangeTypeLine.BoolValue;
            saveData.BFileChangeFileSize = this.chkFileChangeTypeFileSize.BoolValue;
            saveData.BFileChangeCondition = this.chkFileChangeTypeCondition.BoolValue;

            using (Frm.SaveConditionCompareForm form = new Frm.SaveConditionCompareForm())
            {
                form.SettingType = this._settingControl.SettingType;
                form.SettingIndex = this._settingControl.SettingIndex;

                // モーダルで表示する。
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // フォームの編集結果をコントロールに反映させる。
                    this._isChanged = true;
                    // Only an OK result marks the page changed and redraws. RedrawGrid reads the
                    // dialog's edits back from the stored entry.
                    this.RedrawGrid();
                }
            }
        }

        /// <summary>
        /// 削除ボタンのクリック時に実行される処理を行う。
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // 確実に操作する人に当該処理を実行してよいか確認する。
            CtrlError result = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Resources.DeleteConfirmMessage);
            // Any result other than OK leaves all condition data untouched.
            DialogResult dialogResult = result.ShowMessageBox();
            if (dialogResult != DialogResult.OK)
            {
                return;
            }

            // 単純条件、複雑条件、複雑条件の結合方式、複雑条件配列をクリアする。
            DataManager dataManager = DataManager.GetInstance();
            int settingIndex = this._settingControl.SettingIndex;
            dataManager.SettingData.EventSettingDataArray[settingIndex].EventSaveData.SimpleConditionData = null;
            // A fresh EventSaveData supplies the default complex flag, combination type and
            // condition array. The reset therefore matches a newly created entry without naming
            // the defaults here.
            EventSaveData saveData = new EventSaveData();
            dataManager.SettingData.EventSettingDataArray[settingIndex].EventSaveData.BComplex = saveData.BComplex;
            dataManager.SettingData.EventSettingDataArray[settingIndex].EventSaveData.CombinationType = saveData.CombinationType;
            dataManager.SettingData.EventSettingDataArray[settingIndex].EventSaveData.ConditionCompareDataArray = saveData.ConditionCompareDataArray;
            this._isChanged = true;

            // Device data is optimized right after the conditions are removed, as LeavePage also
            // does before committing.
            DataManager.OptimizeDeviceData(this._settingControl.SettingType, this._settingControl.SettingIndex);

            // This redraws the grid row from the cleared data and evaluates the delete button
            // again.
            this.RedrawGrid();
        }

        /// <summary>
        /// 転送設定ボタンのクリック時に実行される処理を行う。
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void btnTransfer_Click(object sender, EventArgs e)
        {
            // 転送設定ダイアログに渡すデータを設定する。
            DataManager dataManager = DataManager.GetInstance();

            EventSaveData saveData = dataManager.SettingData.EventSettingDataArray[this._settingControl.SettingIndex].EventSaveData;
            // The typed file name is stored before the dialog opens, so the transfer form sees the
            // current name in the stored entry. It stays stored even if the dialog is cancelled.
            saveData.StrFileName = this.txtFileName.StringValue;

            using (Frm.TransferForm form = new Frm.TransferForm())
            {
                form.SettingType = this._settingControl.SettingType;
                form.SettingIndex = this._settingControl.SettingIndex;

                // 転送設定ダイアログを表示する。
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // 転送設定ダイアログの編集結果をコントロールに反映させる。
                    this._isChanged = true;
                    // Here sender is the transfer button, so RedrawLabels skips the footer and
                    // refreshes only the name texts and the transfer summaries.
                    this.RedrawLabels(sender);
                    this.RedrawControls(this.chkFileChangeTypeFileSize);    // ファイルサイズのデフォルト値を再表示するために実施
                }
            }
        }

        /// <summary>
        /// 保存ファイル名設定ボタンのクリック時に実行される処理を行う。
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void btnSaveFileNameEdit_Click(object sender, EventArgs e)
        {
            // 保存ファイル名設定ダイアログに渡すデータを設定する。
            using (Frm.SaveFileNameForm form = new SaveFileNameForm())
            {
                form.SettingType = this._settingControl.SettingType;
                form.SettingIndex = this._settingControl.SettingIndex;
                // Unlike the transfer dialog, this form receives the name through its FileName
                // property, and the stored entry's name is not updated here.
                form.FileName = this.txtFileName.StringValue;

                // 保存ファイル名設定ダイアログを表示する。
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // 保存ファイル名設定ダイアログの編集結果をコントロールに反映させる。
                    this._isChanged = true;
                    // Here sender is the button, so the footer label keeps its text while the
                    // format, example and transfer texts are rebuilt from the stored data.
                    this.RedrawLabels(sender);
                }
            }
        }
        #endregion
    }
}
