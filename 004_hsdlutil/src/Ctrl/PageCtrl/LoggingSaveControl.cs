/*
 * Settings page for how one logging setting saves its data files: the base file name, the
 * conditions that start a new file (line count, file size, a compare condition, trigger logging),
 * how many files are kept and what happens past that count, and summaries of the transfer
 * destinations. EnterPage starts a change on DataManager and copies the stored LoggingSaveData at
 * the owning setting control's SettingIndex into the controls. LeavePage rebuilds that data from
 * the controls, validates it with CheckConsistency and commits it. Between those calls, the check
 * box and text handlers and the edit, delete, transfer and file-name dialogs write into
 * DataManager's setting data, and the Redraw methods re-read it to update visibility, enablement,
 * the condition grid and the label texts.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;

#endregion

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
    /// <summary>
    /// 記録設定ー保存画面のコントロールを表わすクラスです。
    /// </summary>
    public class LoggingSaveControl : PageControl
    {
        #region Constants

        /// <summary>
        /// Class code passed, with detail code 0, to every error and message box raised from this
        /// page.
        /// </summary>
        private const ushort CLASS_CODE = 1291;
        /// <summary>
        /// Row of grdCondition that RedrawGrid fills; InitializeComponent gives the grid two rows,
        /// so this is the last one.
        /// </summary>
        private const int SIMPLE_GRID_ROW = 1;

        #endregion

        #region Fields

        /// <summary>
        /// Container for the components created with it in InitializeComponent, such as the grid
        /// and the custom check and radio buttons; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label lblLoggingSaveTitle;
        private GroupBox grpSaveFile;
        private GroupBox grpFileChange;
        private Label lblFileChange;
        private Label lblFileChangeTypeFileSize;
        private Label lblFileChangeTypeLine;
        private Label lblFileChangeTypeCondition;
        private Button btnEdit;
        private Label lblLineSizeUnit;
        private Label lblFileChangeTypeTriggerLogging;
        private Label lblFileSizeUnit;
        private GroupBox grpSaveFileCount;
        private Label lblFileExcessTypeStop;
        private Label lblSaveFileCount;
        private Label lblFileExcessTypeOverwrite;
        private CustomRadioButton rdoFileExcessTypeStop;
        private Label lblFileExcessType;
        private CustomRadioButton rdoFileExcessTypeOverwrite;
        private Label lblFileCountUnit;
        private Label lblFileCount;
        private GroupBox grpFileNameAdd;
        private Label lblFileNameAdd;
        private Label lblSaveFileNameExample;
        private CustomCharTextBox txtSaveFileNameExample;
        private GroupBox grpFileName;
        private Label lblFileName;
        private Label lblFileNameFooter;
        /// <summary>
        /// Editable sizes and count: InitializeComponent limits txtFileSize to 10–16384,
        /// txtLineSize to 100–100000 and txtFileCount to 1–65535, and marks all three as required.
        /// </summary>
        private CustomIntegerTextBox txtFileSize;
        private CustomIntegerTextBox txtLineSize;
        private CustomIntegerTextBox txtFileCount;
        private CustomFileTextBox txtFileName;
        private Button btnDelete;
        private Button btnTransfer;
        private Label lblFtp;
        private CustomCharTextBox txtFtp;
        private Label lblMail;
        private CustomCharTextBox txtMail;
        private Label lblTransfer;
        private Label lblFileNameHeader;
        /// <summary>
        /// Condition summary grid, not editable by the user; RedrawGrid fills it and it is enabled
        /// only while chkFileChangeTypeCondition is checked.
        /// </summary>
        private CustomFlexGrid grdCondition;
        private Label lblSaveFileNameFormat;
        private CustomCharTextBox txtSaveFileNameFormat;
        private Button btnSaveFileNameEdit;
        private CustomCheckBox chkFileChangeTypeLine;
        /// <summary>
        /// Read-only box shown in txtLineSize's place while the line check box is off, holding
        /// DataManager.GetFileChangeLineDefault().
        /// </summary>
        private CustomIntegerTextBox txtLineSizeDefault;
        private CustomCheckBox chkFileChangeTypeFileSize;
        /// <summary>
        /// Read-only box shown in txtFileSize's place while the file size check box is off; its
        /// value depends on whether mail sending is on in the transfer data.
        /// </summary>
        private CustomIntegerTextBox txtFileSizeDefault;
        private CustomCheckBox chkFileChangeTypeCondition;
        private CustomCheckBox chkFileChangeTypeTriggerLogging;

        #endregion

        #region Members

        #region Form Methods

        /// <summary>
        /// LoggingSaveControlクラスの新しいインスタンスを初期化します。
        /// </summary>
        public LoggingSaveControl() {
            // Designer setup must run first; the ItemName values set below replace the
            // placeholders it assigns and are the names CheckConsistency puts into its
            // required-field errors.
            this.InitializeComponent();
            this.txtMail.ItemName = Resources.LoggingSaveControlTxtMailItemName;
            this.txtFtp.ItemName = Resources.LoggingSaveControlTxtFtpItemName;
            this.grdCondition.ItemName = Resources.LoggingSaveControlGrdConditionItemName;
            this.txtFileSize.ItemName = Resources.LoggingSaveControlTxtFileSizeItemName;
            this.txtLineSize.ItemName = Resources.LoggingSaveControlTxtLineSizeItemName;
            this.txtFileCount.ItemName = Resources.LoggingSaveControlTxtFileCountItemName;
            this.txtSaveFileNameExample.ItemName = Resources.LoggingSaveControlTxtSaveFileExampleItemName;
            this.txtFileName.ItemName = Resources.LoggingSaveControlTxtFileNameItemName;
            // Caps the base file name the user can type at 32 characters.
            this.txtFileName.MaxLength = 32;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">
        /// マネージ リソースが破棄される場合 true、破棄されない場合は false です。
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, and only if
            // InitializeComponent has created the container.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region PageControl Methods

        /// <summary>
        /// ページを開きます。
        /// </summary>
        /// <remarks>
        /// 継承先クラスで実装します。
        /// </remarks>
        public override void EnterPage()
        {
            base.EnterPage();
            DataManager dataManager = DataManager.GetInstance();
            // Starts a change on DataManager before any control is loaded; LeavePage ends the page
            // with dataManager.Commit().
            dataManager.StartChange();
            // SettingIndex picks which entry of LoggingSettingDataArray this page shows; every
            // other method reads the same index from the owning setting control.
            int settingIndex = this._settingControl.SettingIndex;
            LoggingSaveData loggingSaveData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData;

            this.txtFileName.StringValue = loggingSaveData.StrFileName;
            this.chkFileChangeTypeLine.BoolValue = loggingSaveData.BFileChangeLine;
            this.chkFileChangeTypeFileSize.BoolValue = loggingSaveData.BFileChangeFileSize;
            this.chkFileChangeTypeCondition.BoolValue = loggingSaveData.BFileChangeCondition;
            this.chkFileChangeTypeTriggerLogging.BoolValue = loggingSaveData.BFileChangeTriggerLogging;
            this.txtLineSize.IntValue = loggingSaveData.ILineSize;
            this.txtFileSize.IntValue = loggingSaveData.IFileSize;
            this.txtFileCount.IntValue = loggingSaveData.IFileCount;

            // Each radio button is set from the stored enum; a FileExcessType other than Overwrite
            // or Stop leaves both unchecked.
            this.rdoFileExcessTypeOverwrite.BoolValue = loggingSaveData.FileExcessType == FileExcessType.Overwrite ? true : false;
            this.rdoFileExcessTypeStop.BoolValue = loggingSaveData.FileExcessType == FileExcessType.Stop ? true : false;
            // A null sender makes RedrawControls refresh every dependent control, and RedrawGrid
            // fills the condition row and the delete button.
            this.RedrawControls(null);
            this.RedrawGrid();
            // If loading the values above raises DataChanged, _isChanged is set, so it is cleared
            // last to mark the freshly entered page as unchanged.
            this._isChanged = false;
        }

        /// <summary>
        /// ページを終了します。
        /// </summary>
        /// <param name="isCanceled">
        /// キャンセルされた場合にはtrue、終了された場合にはfalse。
        /// </param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            base.LeavePage(ref isCanceled, isRequiredCheck);

            // With the required check on, a false result cancels the leave before any setting data
            // is replaced.
            if (isRequiredCheck && !CheckRequired())
            {
                isCanceled = true;
                return;
            }

            DataManager dataManager = DataManager.GetInstance();

            // チェック用に入力値を設定
            LoggingSaveData loggingSaveData = new LoggingSaveData();
            // A new LoggingSaveData is built from the controls; fields this page does not edit,
            // such as SaveFileNameData and the compare conditions, are copied from the stored
            // entry so replacing it keeps them.
            loggingSaveData.SaveFileNameData = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingSaveData.SaveFileNameData;
            loggingSaveData.StrFileName = this.txtFileName.StringValue;

            loggingSaveData.BFileChangeLine = this.chkFileChangeTypeLine.BoolValue;
            loggingSaveData.BFileChangeFileSize = this.chkFileChangeTypeFileSize.BoolValue;
            loggingSaveData.BFileChangeCondition = this.chkFileChangeTypeCondition.BoolValue;
            loggingSaveData.BFileChangeTriggerLogging = this.chkFileChangeTypeTriggerLogging.BoolValue;

            loggingSaveData.ILineSize = this.txtLineSize.IntValue;
            loggingSaveData.IFileSize = this.txtFileSize.IntValue;
            loggingSaveData.IFileCount = this.txtFileCount.IntValue;

            // If neither radio button is checked, FileExcessType keeps whatever value a new
            // LoggingSaveData starts with.
            if (this.rdoFileExcessTypeOverwrite.BoolValue) {
                loggingSaveData.FileExcessType = FileExcessType.Overwrite;
            }
            if (this.rdoFileExcessTypeStop.BoolValue) {
                loggingSaveData.FileExcessType = FileExcessType.Stop;
            }

            int settingIndex = this._settingControl.SettingIndex;
            // The simple and complex compare settings are changed by SaveConditionCompareForm and
            // OnDeleteButtonClick rather than by controls on this page, so they are taken from the
            // stored entry.
            loggingSaveData.SimpleConditionData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData.SimpleConditionData;
            loggingSaveData.BComplex = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData.BComplex;
            loggingSaveData.CombinationType = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData.CombinationType;
            loggingSaveData.ConditionCompareDataArray = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData.ConditionCompareDataArray;

            // The stored entry is replaced before validation because CheckConsistency and the
            // DataManager checks it calls read the setting data, for example the mail size rule
            // reads IFileSize from here. If validation fails the replacement remains and only the
            // page leave is canceled.
            dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData = loggingSaveData;

            // チェック
            if (!CheckConsistency()) {
                isCanceled = true;
                return;
            }

            // デバイスデータを再配置する
            DataManager.OptimizeDeviceData(this._settingControl.SettingType, this._settingControl.SettingIndex);

            // Device data is rearranged only after the checks pass, and then the change is
            // committed; an AppException from Commit is shown with this page's class code and
            // keeps the user on the page.
            try {
                dataManager.Commit();
            }
            catch (AppException e)
            {
                e.ShowMessageBox(CLASS_CODE, 0);
                isCanceled = true;
            }
        }

        #endregion

        #region Event Methods

        /// <summary>
        /// データの内容が変更された時の動作を定義します。
        /// </summary>
        /// <param name="sender">
        /// イベントソース。
        /// </param>
        /// <param name="e">
        /// イベントデータを格納している EventArgs。
        /// </param>
        private void DataChanged(object sender, System.EventArgs e) {
            // Every check box, radio button and editable text box on the page is wired here; the
            // sender decides which part of RedrawControls runs and whether a flag is written back
            // to the setting data.
            this.RedrawControls(sender);
            // Marks the page as edited after the redraw; EnterPage clears this again once loading
            // is done.
            this._isChanged = true;
        }

        /// <summary>
        /// [編集]ボタンがクリックされた時の動作を定義します。
        /// </summary>
        /// <param name="sender">
        /// イベントソース。
        /// </param>
        /// <param name="e">
        /// イベントデータを格納している EventArgs。
        /// </param>
        private void OnEditButtonClick(object sender, System.EventArgs e)
        {
            DataManager dataManager = DataManager.GetInstance();
            int settingIndex = this._settingControl.SettingIndex;
            LoggingSaveData loggingSaveData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData;
            // The four file-change flags from the check boxes are set on the save data read from
            // the setting array; the dialog itself is given only the setting type and index.
            loggingSaveData.BFileChangeLine = this.chkFileChangeTypeLine.BoolValue;
            loggingSaveData.BFileChangeFileSize = this.chkFileChangeTypeFileSize.BoolValue;
            loggingSaveData.BFileChangeCondition = this.chkFileChangeTypeCondition.BoolValue;
            loggingSaveData.BFileChangeTriggerLogging = this.chkFileChangeTypeTriggerLogging.BoolValue;

            // 比較条件変更画面を開く
            using (SaveConditionCompareForm form = new SaveConditionCompareForm()) {
                form.SettingType = this._settingControl.SettingType;
                form.SettingIndex = this._settingControl.SettingIndex;

                // 比較条件変更画面がOKボタン押下でリターンしてきた場合は再描画と更新フラグをオンに
                if (form.ShowDialog() == DialogResult.OK) {
                    this._isChanged = true;
                    this.RedrawGrid();
                }
            }
        }

        /// <summary>
        /// [削除]ボタンがクリックされた時の動作を定義します。
        /// </summary>
        /// <param name="sender">
        /// イベントソース。
        /// </param>
        /// <param name="e">
        /// イベントデータを格納している EventArgs。
        /// </param>
        private void OnDeleteButtonClick(object sender, System.EventArgs e)
        {
            // メッセージ表示
            CtrlError error = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Resources.DeleteConfirmMessage);
            // Anything other than OK on the confirmation leaves the conditions untouched.
            DialogResult result = error.ShowMessageBox();
            if (result != DialogResult.OK) {
                return;
            }

            // 比較条件の削除
            DataManager dataManager = DataManager.GetInstance();
            int settingIndex = this._settingControl.SettingIndex;
            // Deleting clears the simple condition and resets the complex flag, combination type
            // and complex condition array to the values of a freshly constructed LoggingSaveData.
            dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData.SimpleConditionData = null;

            // 複合比較ありなしを初期化
            LoggingSaveData defaultLoggingSaveData = new LoggingSaveData();
            dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData.BComplex = defaultLoggingSaveData.BComplex;

            dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData.CombinationType = defaultLoggingSaveData.CombinationType;

            // 複合比較条件を初期化
            dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData.ConditionCompareDataArray = defaultLoggingSaveData.ConditionCompareDataArray;

            // The deletion goes straight into the setting data, so the page is marked changed;
            // LeavePage copies these values into the entry it rebuilds.
            this._isChanged = true;

            // デバイスデータを再配置する
            DataManager.OptimizeDeviceData(this._settingControl.SettingType, this._settingControl.SettingIndex);

            // RedrawGrid also re-evaluates the delete button from the cleared data.
            this.RedrawGrid();
        }

        /// <summary>
        /// [転送先設定]ボタンがクリックされた時の動作を定義します。
        /// </summary>
        /// <param name="sender">
        /// イベントソース。
        /// </param>
        /// <param name="e">
        /// イベントデータを格納している EventArgs。
        /// </param>
        private void OnTransferButtonClick(object sender, System.EventArgs e)
        {
            // 転送先設定画面で使用するファイル名を設定しておく
            DataManager dataManager = DataManager.GetInstance();
            LoggingSaveData loggingSaveData = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingSaveData;
            // The current file name from the text box, not yet validated, is set on the stored
            // save data before TransferForm opens; the form is given only the setting type and
            // index.
            loggingSaveData.StrFileName = this.txtFileName.StringValue;

            // 転送先設定画面を開く
            using (TransferForm form = new TransferForm())
            {
                form.SettingType = this._settingControl.SettingType;
                form.SettingIndex = this._settingControl.SettingIndex;

                if (form.ShowDialog() == DialogResult.OK)
                {
                    // 転送先設定画面で[OK]ボタンが押下されている場合
                    this._isChanged = true;
                    // With the button as sender, RedrawLabels skips the footer but refreshes the
                    // name format, the example and the FTP and mail summaries.
                    this.RedrawLabels(sender);
                    // The default file size depends on BMailSend, which the transfer dialog may
                    // have changed, so the file size branch of RedrawControls is rerun; it also
                    // writes BFileChangeFileSize back.
                    this.RedrawControls(this.chkFileChangeTypeFileSize);
                }
            }
        }

        /// <summary>
        /// [編集]ボタンがクリックされた時の動作を定義します。
        /// </summary>
        /// <param name="sender">
        /// イベントソース。
        /// </param>
        /// <param name="e">
        /// イベントデータを格納している EventArgs。
        /// </param>
        private void OnSaveFileNameEditButtonClick(object sender, System.EventArgs e)
        {
            // ファイル名変更画面を開く
            using (SaveFileNameForm form = new SaveFileNameForm())
            {
                form.SettingType = this._settingControl.SettingType;
                form.SettingIndex = this._settingControl.SettingIndex;
                // The form gets the unsaved name from the text box rather than the stored one.
                form.FileName = this.txtFileName.StringValue;

                if (form.ShowDialog() == DialogResult.OK) {
                    this._isChanged = true;
                    // Same label refresh as after the transfer dialog; the footer is left as is
                    // because the sender is the button.
                    this.RedrawLabels(sender);
                }
            }
        }

        #endregion

        #region Redraw Methods

        /// <summary>
        /// コントロールの内容を再描画します。
        /// </summary>
        /// <param name="sender">
        /// イベントソース。
        /// </param>
        private void RedrawControls(object sender)
        {
            // A null sender, used by EnterPage, replays the redraw for the line, file size,
            // condition and file name controls in turn; each recursive call also writes its own
            // flag back below.
            if (sender == null) {
                this.RedrawControls(this.chkFileChangeTypeLine);
                this.RedrawControls(this.chkFileChangeTypeFileSize);
                this.RedrawControls(this.chkFileChangeTypeCondition);
                this.RedrawControls(this.txtFileName);
                DataManager dataManager = DataManager.GetInstance();
                LoggingTypeData loggingTypeData = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTypeData;
                // The trigger-logging check box is usable only when the setting's logging type is
                // Trigger; its checked state is left as it is either way.
                if (loggingTypeData.LoggingType == LoggingType.Trigger)
                {
                    this.chkFileChangeTypeTriggerLogging.Enabled = true;
                }
                else
                {
                    this.chkFileChangeTypeTriggerLogging.Enabled = false;
                }
            }

            if (sender == this.chkFileChangeTypeLine) {
                // Checked shows the editable line count; unchecked hides it and shows the
                // read-only default instead, refreshed each time from DataManager.
                if (this.chkFileChangeTypeLine.Checked) {
                    this.txtLineSize.Visible = true;
                    this.txtLineSizeDefault.Visible = false;
                } else {
                    this.txtLineSize.Visible = false;
                    this.txtLineSizeDefault.IntValue = DataManager.GetFileChangeLineDefault();
                    this.txtLineSizeDefault.Visible = true;
                }
            }

            if (sender == this.chkFileChangeTypeFileSize) {

                // Same swap for file size; the default here is chosen by
                // DataManager.GetFileChangeFileSizeDefault from whether mail sending is on in the
                // transfer data.
                if (this.chkFileChangeTypeFileSize.Checked) {
                    this.txtFileSize.Visible = true;
                    this.txtFileSizeDefault.Visible = false;
                } else {
                    this.txtFileSize.Visible = false;
                    DataManager dataManager = DataManager.GetInstance();
                    int settingIndex = this._settingControl.SettingIndex;
                    LoggingTransferData loggingTransferData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTransferData;
                    this.txtFileSizeDefault.IntValue = DataManager.GetFileChangeFileSizeDefault(loggingTransferData.BMailSend);
                    this.txtFileSizeDefault.Visible = true;
                }
            }

            if (sender == this.chkFileChangeTypeCondition) {
                // RedrawGrid runs only when enabling; the delete button is redrawn in both cases
                // because its state needs the condition box checked.
                if (this.chkFileChangeTypeCondition.Checked) {
                    // 保存条件比較のそれぞれのコントロールを有効にする
                    this.grdCondition.Enabled = true;
                    this.btnEdit.Enabled = true;
                    this.RedrawGrid();
                } else {
                    // 保存条件比較のそれぞれのコントロールを無効にする
                    this.grdCondition.Enabled = false;
                    this.btnEdit.Enabled = false;
                }
                this.RedrawButtons();
            }

            // File name edits refresh the footer and the derived name format and example texts.
            if (sender == this.txtFileName) {
                RedrawLabels(sender);
            }

            // Whatever branch ran, the flag of the sending check box is copied into the stored
            // save data, so each toggle reaches the setting data before LeavePage; a null sender,
            // a text box or a radio button writes no flag.
            DataManager dataManagerd = DataManager.GetInstance();
            int settingIndexd = this._settingControl.SettingIndex;
            LoggingSaveData loggingSaveData = dataManagerd.SettingData.LoggingSettingDataArray[settingIndexd].LoggingSaveData;
            if (sender == this.chkFileChangeTypeLine) {
                loggingSaveData.BFileChangeLine = this.chkFileChangeTypeLine.BoolValue;
            }
            if (sender == this.chkFileChangeTypeFileSize) {
                loggingSaveData.BFileChangeFileSize = this.chkFileChangeTypeFileSize.BoolValue;
            }
            if (sender == this.chkFileChangeTypeCondition) {
                loggingSaveData.BFileChangeCondition = this.chkFileChangeTypeCondition.BoolValue;
            }
            if (sender == this.chkFileChangeTypeTriggerLogging) {
                loggingSaveData.BFileChangeTriggerLogging = this.chkFileChangeTypeTriggerLogging.BoolValue;
            }
            // The updated entry is assigned back into the array.
            dataManagerd.SettingData.LoggingSettingDataArray[settingIndexd].LoggingSaveData = loggingSaveData;

        }

        /// <summary>
        /// グリッドの内容を再描画します。
        /// </summary>
        private void RedrawGrid() {
            DataManager dataManager = DataManager.GetInstance();
            int settingIndex = this._settingControl.SettingIndex;
            LoggingSaveData loggingSaveData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData;

            TriggerConditionCompareData simpleConditionData = loggingSaveData.SimpleConditionData;

            // Column 0 gets the compare type text and column 1 the summary, both built by
            // DataManager from the simple condition, and for the summary also the complex flag and
            // combination type; a null simple condition is handed to DataManager as is.
            this.grdCondition.SetValue(SIMPLE_GRID_ROW, 0, DataManager.GetSaveConditionCompareType(simpleConditionData, loggingSaveData.BComplex));
            this.grdCondition.SetValue(SIMPLE_GRID_ROW, 1, DataManager.GetSaveConditionCompareSummary(simpleConditionData, this._settingControl.SettingType, this._settingControl.SettingIndex, loggingSaveData.BComplex, loggingSaveData.CombinationType));
            // Keeps the delete button in step with the data just shown.
            this.RedrawButtons();
        }

        /// <summary>
        /// ボタンの内容を再描画します。
        /// </summary>
        private void RedrawButtons()
        {
            DataManager dataManager = DataManager.GetInstance();
            int settingIndex = this._settingControl.SettingIndex;

            // [削除]ボタン
            // データがnullでなければ、[削除]ボタンを有効にする。
            TriggerConditionCompareData simpleConditionData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData.SimpleConditionData;
            bool bComplex = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData.BComplex;

            // For example, condition box checked, no simple condition and BComplex true gives an
            // enabled button, while an unchecked condition box always gives a disabled one.
            this.btnDelete.Enabled = ((this.chkFileChangeTypeCondition.Checked) && ((simpleConditionData != null) || bComplex));
        }

        /// <summary>
        /// ラベルの内容を再描画します。
        /// </summary>
        /// <param name="sender">
        /// イベントソース。
        /// </param>
        private void RedrawLabels(object sender)
        {
            // Only a file name change rebuilds the footer; callers that pass a button as sender
            // still get the rest of the refresh.
            if (sender == this.txtFileName)
            {
                // ファイル名のフッタ描画
                FileTypeData fileTypeData = DataManager.GetFileTypeData(this._settingControl.SettingType, this._settingControl.SettingIndex);
                // The footer format resource is chosen by whether the file type data is binary or
                // CSV, and it receives the raw text of the name box.
                if (fileTypeData.BBinary)
                {
                    // バイナリ形式
                    this.lblFileNameFooter.Text = string.Format(Resources.SaveFileNameFooterBinaryFormat, this.txtFileName.Text);
                }
                else
                {
                    // Csv形式
                    this.lblFileNameFooter.Text = string.Format(Resources.SaveFileNameFooterCsvFormat, this.txtFileName.Text);
                }
            }
            // 保存ファイル名とサンプル名をセット
            this.txtSaveFileNameFormat.Text = DataManager.GetSaveFileNameFormatText(this._settingControl.SettingType, this._settingControl.SettingIndex, this.txtFileName.StringValue);
            // Both texts are built by DataManager from the unsaved name in the text box together
            // with the setting type and index, so they preview the name before LeavePage saves it.
            this.txtSaveFileNameExample.Text = DataManager.GetSaveFileNameExampleText(this._settingControl.SettingType, this._settingControl.SettingIndex, this.txtFileName.StringValue);

            DataManager dataManager = DataManager.GetInstance();
            int settingIndex = this._settingControl.SettingIndex;
            LoggingTransferData loggingTransferData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTransferData;
            // The FTP and mail boxes are read-only and show summaries kept in the transfer data.
            this.txtFtp.Text = loggingTransferData.StrFtpSummary;
            this.txtMail.Text = loggingTransferData.StrMailSummary;
        }

        #endregion

        #region Check Methods

        /// <summary>
        /// 必須チェック
        /// </summary>
        /// <returns>
        /// チェック結果
        /// true: 入力内容にエラーなし
        /// false: 入力内容にエラーあり
        /// </returns>
        private bool CheckRequired()
        {
            // No rule sets isPass to false, so this check always passes; required fields are
            // tested in CheckConsistency.
            bool isPass = true;

            return isPass;
        }

        /// <summary>
        /// 整合性チェック
        /// </summary>
        /// <returns>
        /// チェック結果
        /// true: 入力内容にエラーなし
        /// false: 入力内容にエラーあり
        /// </returns>
        private bool CheckConsistency()
        {
            AppCheckResult checkResult;
            // Every failed rule adds to one list and nothing returns early, so the user sees all
            // problems in one message box at the end.
            List<AppError> errorList = new List<AppError>();

            DataManager dataManager = DataManager.GetInstance();
            int settingIndex = this._settingControl.SettingIndex;

            // Required-field rules apply only to enabled controls whose text is empty; the error
            // carries the ItemName set in the constructor.
            if ((this.txtFileName.Enabled) && (String.IsNullOrEmpty(this.txtFileName.Text)))
            {
                errorList.Add(new DataRequiredError(CLASS_CODE, 0, this.txtFileName.ItemName));
            }

            // ファイル変更条件が未選択の場合
            if (!this.chkFileChangeTypeLine.Checked &&
                !this.chkFileChangeTypeFileSize.Checked &&
                !this.chkFileChangeTypeCondition.Checked &&
                !this.chkFileChangeTypeTriggerLogging.Checked)
            {
                // At least one of the four file-change conditions must be checked.
                errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, Resources.SaveFileChangeTypeItemName));
            }

            if ((this.txtLineSize.Enabled) && (String.IsNullOrEmpty(this.txtLineSize.Text)))
            {
                errorList.Add(new DataRequiredError(CLASS_CODE, 0, this.txtLineSize.ItemName));
            }

            if ((this.txtFileSize.Enabled) && (String.IsNullOrEmpty(this.txtFileSize.Text)))
            {
                errorList.Add(new DataRequiredError(CLASS_CODE, 0, this.txtFileSize.ItemName));
            }

            if ((this.txtFileCount.Enabled) && (String.IsNullOrEmpty(this.txtFileCount.Text))) {
                errorList.Add(new DataRequiredError(CLASS_CODE, 0, this.txtFileCount.ItemName));
            }

            // 保存条件比較が有効かつチェックがONにも関わらず保存条件比較が未選択の場合
            if (this.grdCondition.Enabled)
            {
                // A checked condition box needs either a simple condition or the complex flag;
                // with no simple condition and BComplex false the grid is reported as missing.
                TriggerConditionCompareData simpleConditionData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData.SimpleConditionData;
                if (this.chkFileChangeTypeCondition.Checked && (simpleConditionData == null))
                {
                    bool bComplex = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData.BComplex;
                    if (!bComplex)
                    {
                        errorList.Add(new DataRequiredError(CLASS_CODE, 0, this.grdCondition.ItemName));
                    }
                }
            }

            // The duplicate-name check gets only the setting type, so it works from the stored
            // setting data, which LeavePage has already replaced with this page's values.
            checkResult = DataManager.CheckSaveDataFileNameDuplicate(this._settingControl.SettingType);
            if (checkResult.IsError)
            {
                errorList.AddRange(checkResult.ErrorList);
            }

            // 変更条件のファイル変更条件のトリガロギング取込の設定が有効の時に条件が有効の場合
            if (this.chkFileChangeTypeCondition.Checked && this.chkFileChangeTypeTriggerLogging.Checked) {
                // 条件とトリガロギング取込が同時に設定されています
                errorList.Add(new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.SaveFileChangeTypeCheckConditionTriggerLoggingErrorMessage));
            }

            // 収集間隔が高速の場合
            LoggingIntervalData loggingIntervalData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData;
            // For the HighSpeed interval, three known error types from DataManager are replaced by
            // this page's own messages and any other error is passed on as returned; other
            // interval types get only the device point count check.
            if (loggingIntervalData.LoggingIntervalType == LoggingIntervalType.HighSpeed) {
                checkResult = DataManager.CheckIntervalTypeHighSpeed(this._settingControl.SettingType, this._settingControl.SettingIndex);
                if (checkResult.IsError) {
                    foreach (AppError error in checkResult.ErrorList) {
                        if (error is IntervalTypeHighSpeedCheckAccessCpuError) {
                            errorList.Add(new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.IntervalTypeHighSpeedCheckAccessCpuErrorMessage));
                        } else if (error is IntervalTypeHighSpeedCheckDeviceError) {
                            errorList.Add(new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.IntervalTypeHighSpeedCheckDeviceErrorMessage));
                        } else if (error is IntervalTypeHighSpeedCheckMaxPointsError) {
                            // 設定デバイスの最大デバイス点数を超えている場合
                            errorList.Add(new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.IntervalTypeHighSpeedCheckMaxPointsErrorMessage));
                        } else {
                            errorList.Add(error);
                        }
                    }

                }
            } else {
                // 設定デバイスの最大デバイス点数を超えている場合
                checkResult = DataManager.CheckDeviceDataPoints(this._settingControl.SettingType, this._settingControl.SettingIndex);
                if (checkResult.IsError)
                {
                    errorList.AddRange(checkResult.ErrorList);
                }
            }

            // 転送先設定の[メール送信]がチェックオンされている場合 かつ [ファイル変更条件]が「ファイルサイズ」にチェック
            // ファイルサイズ最大値を超えている場合は[保存ファイル設定]を警告表示する
            LoggingTransferData loggingTransferData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTransferData;
            LoggingSaveData loggingSaveData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData;
            // Worked case: mail sending on, file size change checked and IFileSize 600 exceed the
            // limit of 512 and add an error; with IFileSize 512, or with mail sending off, no
            // error is added.
            if ((loggingTransferData.BMailSend) && (loggingSaveData.BFileChangeFileSize) && (loggingSaveData.IFileSize > 512))
            {
                // ファイルサイズがメール送信の範囲外です
                errorList.Add(new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.SaveDataFileSizeMailErrorMessage));
            }

            // The trigger filter count check takes only the setting index.
            checkResult = DataManager.CheckLoggingTriggerFilterCount(settingIndex);
            if (checkResult.IsError) {
                errorList.AddRange(checkResult.ErrorList);
            }

            // The collected list is wrapped in an AppCheckResult; when that reports an error, all
            // messages are shown under this page's class code and false is returned, which makes
            // LeavePage cancel.
            checkResult = new AppCheckResult(errorList);
            if (checkResult.IsError) {
                checkResult.ShowMessageBox(CLASS_CODE, 0);
                return false;
            } else {
                return true;
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingSaveControl));
            this.lblLoggingSaveTitle = new System.Windows.Forms.Label();
            this.grpSaveFile = new System.Windows.Forms.GroupBox();
            this.lblTransfer = new System.Windows.Forms.Label();
            this.lblMail = new System.Windows.Forms.Label();
            this.txtMail = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.lblFtp = new System.Windows.Forms.Label();
            this.txtFtp = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.btnTransfer = new System.Windows.Forms.Button();
            this.grpFileChange = new System.Windows.Forms.GroupBox();
            this.grdCondition = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.btnDelete = new System.Windows.Forms.Button();
            this.lblFileChange = new System.Windows.Forms.Label();
            this.lblFileChangeTypeFileSize = new System.Windows.Forms.Label();
            this.lblFileChangeTypeLine = new System.Windows.Forms.Label();
            this.lblFileChangeTypeCondition = new System.Windows.Forms.Label();
            this.btnEdit = new System.Windows.Forms.Button();
            this.lblLineSizeUnit = new System.Windows.Forms.Label();
            this.lblFileChangeTypeTriggerLogging = new System.Windows.Forms.Label();
            this.lblFileSizeUnit = new System.Windows.Forms.Label();
            this.chkFileChangeTypeCondition = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.chkFileChangeTypeFileSize = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.chkFileChangeTypeLine = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.chkFileChangeTypeTriggerLogging = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.txtLineSize = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
            this.txtFileSize = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
            this.txtLineSizeDefault = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
            this.txtFileSizeDefault = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
            this.grpSaveFileCount = new System.Windows.Forms.GroupBox();
            this.txtFileCount = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
            this.lblFileExcessTypeStop = new System.Windows.Forms.Label();
            this.lblSaveFileCount = new System.Windows.Forms.Label();
            this.lblFileExcessTypeOverwrite = new System.Windows.Forms.Label();
            this.rdoFileExcessTypeStop = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.lblFileExcessType = new System.Windows.Forms.Label();
            this.rdoFileExcessTypeOverwrite = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.lblFileCountUnit = new System.Windows.Forms.Label();
            this.lblFileCount = new System.Windows.Forms.Label();
            this.grpFileNameAdd = new System.Windows.Forms.GroupBox();
            this.btnSaveFileNameEdit = new System.Windows.Forms.Button();
            this.lblSaveFileNameFormat = new System.Windows.Forms.Label();
            this.txtSaveFileNameFormat = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.lblFileNameAdd = new System.Windows.Forms.Label();
            this.lblSaveFileNameExample = new System.Windows.Forms.Label();
            this.txtSaveFileNameExample = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.grpFileName = new System.Windows.Forms.GroupBox();
            this.lblFileNameHeader = new System.Windows.Forms.Label();
            this.txtFileName = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFileTextBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblFileNameFooter = new System.Windows.Forms.Label();
            this.grpSaveFile.SuspendLayout();
            this.grpFileChange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCondition)).BeginInit();
            this.grpSaveFileCount.SuspendLayout();
            this.grpFileNameAdd.SuspendLayout();
            this.grpFileName.SuspendLayout();
            this.SuspendLayout();
            //
            // lblLoggingSaveTitle
            //
            resources.ApplyResources(this.lblLoggingSaveTitle, "lblLoggingSaveTitle");
            this.lblLoggingSaveTitle.Name = "lblLoggingSaveTitle";
            //
            // grpSaveFile
            //
            this.grpSaveFile.Controls.Add(this.lblTransfer);
            this.grpSaveFile.Controls.Add(this.lblMail);
            this.grpSaveFile.Controls.Add(this.txtMail);
            this.grpSaveFile.Controls.Add(this.lblFtp);
            this.grpSaveFile.Controls.Add(this.txtFtp);
            this.grpSaveFile.Controls.Add(this.btnTransfer);
            this.grpSaveFile.Controls.Add(this.grpFileChange);
            this.grpSaveFile.Controls.Add(this.grpSaveFileCount);
            this.grpSaveFile.Controls.Add(this.grpFileNameAdd);
            resources.ApplyResources(this.grpSaveFile, "grpSaveFile");
            this.grpSaveFile.Name = "grpSaveFile";
            this.grpSaveFile.TabStop = false;
            //
            // lblTransfer
            //
            resources.ApplyResources(this.lblTransfer, "lblTransfer");
            this.lblTransfer.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTransfer.Name = "lblTransfer";
            //
            // lblMail
            //
            resources.ApplyResources(this.lblMail, "lblMail");
            this.lblMail.Name = "lblMail";
            //
            // txtMail
            //
            resources.ApplyResources(this.txtMail, "txtMail");
            this.txtMail.IsRequired = false;
            this.txtMail.ItemName = Resources.CompareConditionTypeNoneText;
            this.txtMail.Name = "txtMail";
            this.txtMail.ReadOnly = true;
            this.txtMail.StringValue = "";
            this.txtMail.TabStop = false;
            //
            // lblFtp
            //
            resources.ApplyResources(this.lblFtp, "lblFtp");
            this.lblFtp.Name = "lblFtp";
            //
            // txtFtp
            //
            resources.ApplyResources(this.txtFtp, "txtFtp");
            this.txtFtp.IsRequired = false;
            this.txtFtp.ItemName = Resources.CompareConditionTypeNoneText;
            this.txtFtp.Name = "txtFtp";
            this.txtFtp.ReadOnly = true;
            this.txtFtp.StringValue = "";
            this.txtFtp.TabStop = false;
            //
            // btnTransfer
            //
            resources.ApplyResources(this.btnTransfer, "btnTransfer");
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.UseVisualStyleBackColor = true;
            this.btnTransfer.Click += new System.EventHandler(this.OnTransferButtonClick);
            //
            // grpFileChange
            //
            this.grpFileChange.Controls.Add(this.grdCondition);
            this.grpFileChange.Controls.Add(this.btnDelete);
            this.grpFileChange.Controls.Add(this.lblFileChange);
            this.grpFileChange.Controls.Add(this.lblFileChangeTypeFileSize);
            this.grpFileChange.Controls.Add(this.lblFileChangeTypeLine);
            this.grpFileChange.Controls.Add(this.lblFileChangeTypeCondition);
            this.grpFileChange.Controls.Add(this.btnEdit);
            this.grpFileChange.Controls.Add(this.lblLineSizeUnit);
            this.grpFileChange.Controls.Add(this.lblFileChangeTypeTriggerLogging);
            this.grpFileChange.Controls.Add(this.lblFileSizeUnit);
            this.grpFileChange.Controls.Add(this.chkFileChangeTypeCondition);
            this.grpFileChange.Controls.Add(this.chkFileChangeTypeFileSize);
            this.grpFileChange.Controls.Add(this.chkFileChangeTypeLine);
            this.grpFileChange.Controls.Add(this.chkFileChangeTypeTriggerLogging);
            this.grpFileChange.Controls.Add(this.txtLineSize);
            this.grpFileChange.Controls.Add(this.txtFileSize);
            this.grpFileChange.Controls.Add(this.txtLineSizeDefault);
            this.grpFileChange.Controls.Add(this.txtFileSizeDefault);
            resources.ApplyResources(this.grpFileChange, "grpFileChange");
            this.grpFileChange.Name = "grpFileChange";
            this.grpFileChange.TabStop = false;
            //
            // grdCondition
            //
            this.grdCondition.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdCondition.AllowEditing = false;
            this.grdCondition.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdCondition.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdCondition.BackColor = System.Drawing.Color.AliceBlue;
            resources.ApplyResources(this.grdCondition, "grdCondition");
            this.grdCondition.ExtendLastCol = true;
            this.grdCondition.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdCondition.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.grdCondition.ItemName = Resources.CompareConditionTypeNoneText;
            this.grdCondition.Name = "grdCondition";
            this.grdCondition.Rows.Count = 2;
            this.grdCondition.Rows.DefaultSize = 16;
            this.grdCondition.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdCondition.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdCondition.SelectedCols")));
            this.grdCondition.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdCondition.SelectedRows")));
            this.grdCondition.StyleInfo = resources.GetString("grdCondition.StyleInfo");
            //
            // btnDelete
            //
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.OnDeleteButtonClick);
            //
            // lblFileChange
            //
            resources.ApplyResources(this.lblFileChange, "lblFileChange");
            this.lblFileChange.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileChange.Name = "lblFileChange";
            //
            // lblFileChangeTypeFileSize
            //
            resources.ApplyResources(this.lblFileChangeTypeFileSize, "lblFileChangeTypeFileSize");
            this.lblFileChangeTypeFileSize.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileChangeTypeFileSize.Name = "lblFileChangeTypeFileSize";
            //
            // lblFileChangeTypeLine
            //
            resources.ApplyResources(this.lblFileChangeTypeLine, "lblFileChangeTypeLine");
            this.lblFileChangeTypeLine.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileChangeTypeLine.Name = "lblFileChangeTypeLine";
            //
            // lblFileChangeTypeCondition
            //
            resources.ApplyResources(this.lblFileChangeTypeCondition, "lblFileChangeTypeCondition");
            this.lblFileChangeTypeCondition.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileChangeTypeCondition.Name = "lblFileChangeTypeCondition";
            //
            // btnEdit
            //
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.OnEditButtonClick);
            //
            // lblLineSizeUnit
            //
            resources.ApplyResources(this.lblLineSizeUnit, "lblLineSizeUnit");
            this.lblLineSizeUnit.Name = "lblLineSizeUnit";
            //
            // lblFileChangeTypeTriggerLogging
            //
            resources.ApplyResources(this.lblFileChangeTypeTriggerLogging, "lblFileChangeTypeTriggerLogging");
            this.lblFileChangeTypeTriggerLogging.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileChangeTypeTriggerLogging.Name = "lblFileChangeTypeTriggerLogging";
            //
            // lblFileSizeUnit
            //
            resources.ApplyResources(this.lblFileSizeUnit, "lblFileSizeUnit");
            this.lblFileSizeUnit.Name = "lblFileSizeUnit";
            //
            // chkFileChangeTypeCondition
            //
            resources.ApplyResources(this.chkFileChangeTypeCondition, "chkFileChangeTypeCondition");
            this.chkFileChangeTypeCondition.BoolValue = false;
            this.chkFileChangeTypeCondition.Name = "chkFileChangeTypeCondition";
            this.chkFileChangeTypeCondition.UseVisualStyleBackColor = true;
            this.chkFileChangeTypeCondition.CheckedChanged += new System.EventHandler(this.DataChanged);
            //
            // chkFileChangeTypeFileSize
            //
            resources.ApplyResources(this.chkFileChangeTypeFileSize, "chkFileChangeTypeFileSize");
            this.chkFileChangeTypeFileSize.BoolValue = false;
            this.chkFileChangeTypeFileSize.Name = "chkFileChangeTypeFileSize";
            this.chkFileChangeTypeFileSize.UseVisualStyleBackColor = true;
            this.chkFileChangeTypeFileSize.CheckedChanged += new System.EventHandler(this.DataChanged);
            //
            // chkFileChangeTypeLine
            //
            resources.ApplyResources(this.chkFileChangeTypeLine, "chkFileChangeTypeLine");
            this.chkFileChangeTypeLine.BoolValue = false;
            this.chkFileChangeTypeLine.Name = "chkFileChangeTypeLine";
            this.chkFileChangeTypeLine.UseVisualStyleBackColor = true;
            this.chkFileChangeTypeLine.CheckedChanged += new System.EventHandler(this.DataChanged);
            //
            // chkFileChangeTypeTriggerLogging
            //
            resources.ApplyResources(this.chkFileChangeTypeTriggerLogging, "chkFileChangeTypeTriggerLogging");
            this.chkFileChangeTypeTriggerLogging.BoolValue = false;
            this.chkFileChangeTypeTriggerLogging.Name = "chkFileChangeTypeTriggerLogging";
            this.chkFileChangeTypeTriggerLogging.UseVisualStyleBackColor = true;
            this.chkFileChangeTypeTriggerLogging.CheckedChanged += new System.EventHandler(this.DataChanged);
            //
            // txtLineSize
            //
            resources.ApplyResources(this.txtLineSize, "txtLineSize");
            this.txtLineSize.IntValue = 0;
            this.txtLineSize.IsRequired = true;
            this.txtLineSize.ItemName = Resources.CompareConditionTypeNoneText;
            this.txtLineSize.Max = 100000;
            this.txtLineSize.Min = 100;
            this.txtLineSize.Name = "txtLineSize";
            this.txtLineSize.StringValue = "";
            this.txtLineSize.TextChanged += new System.EventHandler(this.DataChanged);
            //
            // txtFileSize
            //
            resources.ApplyResources(this.txtFileSize, "txtFileSize");
            this.txtFileSize.IntValue = 0;
            this.txtFileSize.IsRequired = true;
            this.txtFileSize.ItemName = Resources.CompareConditionTypeNoneText;
            this.txtFileSize.Max = 16384;
            this.txtFileSize.Min = 10;
            this.txtFileSize.Name = "txtFileSize";
            this.txtFileSize.StringValue = "";
            this.txtFileSize.TextChanged += new System.EventHandler(this.DataChanged);
            //
            // txtLineSizeDefault
            //
            resources.ApplyResources(this.txtLineSizeDefault, "txtLineSizeDefault");
            this.txtLineSizeDefault.IntValue = 0;
            this.txtLineSizeDefault.IsRequired = true;
            this.txtLineSizeDefault.ItemName = Resources.CompareConditionTypeNoneText;
            this.txtLineSizeDefault.Max = 100000;
            this.txtLineSizeDefault.Min = 100;
            this.txtLineSizeDefault.Name = "txtLineSizeDefault";
            this.txtLineSizeDefault.ReadOnly = true;
            this.txtLineSizeDefault.StringValue = "";
            this.txtLineSizeDefault.TabStop = false;
            //
            // txtFileSizeDefault
            //
            resources.ApplyResources(this.txtFileSizeDefault, "txtFileSizeDefault");
            this.txtFileSizeDefault.IntValue = 0;
            this.txtFileSizeDefault.IsRequired = true;
            this.txtFileSizeDefault.ItemName = Resources.CompareConditionTypeNoneText;
            this.txtFileSizeDefault.Max = 100000;
            this.txtFileSizeDefault.Min = 100;
            this.txtFileSizeDefault.Name = "txtFileSizeDefault";
            this.txtFileSizeDefault.ReadOnly = true;
            this.txtFileSizeDefault.StringValue = "";
            this.txtFileSizeDefault.TabStop = false;
            //
            // grpSaveFileCount
            //
            this.grpSaveFileCount.Controls.Add(this.txtFileCount);
            this.grpSaveFileCount.Controls.Add(this.lblFileExcessTypeStop);
            this.grpSaveFileCount.Controls.Add(this.lblSaveFileCount);
            this.grpSaveFileCount.Controls.Add(this.lblFileExcessTypeOverwrite);
            this.grpSaveFileCount.Controls.Add(this.rdoFileExcessTypeStop);
            this.grpSaveFileCount.Controls.Add(this.lblFileExcessType);
            this.grpSaveFileCount.Controls.Add(this.rdoFileExcessTypeOverwrite);
            this.grpSaveFileCount.Controls.Add(this.lblFileCountUnit);
            this.grpSaveFileCount.Controls.Add(this.lblFileCount);
            resources.ApplyResources(this.grpSaveFileCount, "grpSaveFileCount");
            this.grpSaveFileCount.Name = "grpSaveFileCount";
            this.grpSaveFileCount.TabStop = false;
            //
            // txtFileCount
            //
            resources.ApplyResources(this.txtFileCount, "txtFileCount");
            this.txtFileCount.IntValue = 0;
            this.txtFileCount.IsRequired = true;
            this.txtFileCount.ItemName = Resources.CompareConditionTypeNoneText;
            this.txtFileCount.Max = 65535;
            this.txtFileCount.Min = 1;
            this.txtFileCount.Name = "txtFileCount";
            this.txtFileCount.StringValue = "";
            this.txtFileCount.TextChanged += new System.EventHandler(this.DataChanged);
            //
            // lblFileExcessTypeStop
            //
            resources.ApplyResources(this.lblFileExcessTypeStop, "lblFileExcessTypeStop");
            this.lblFileExcessTypeStop.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileExcessTypeStop.Name = "lblFileExcessTypeStop";
            //
            // lblSaveFileCount
            //
            resources.ApplyResources(this.lblSaveFileCount, "lblSaveFileCount");
            this.lblSaveFileCount.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblSaveFileCount.Name = "lblSaveFileCount";
            //
            // lblFileExcessTypeOverwrite
            //
            resources.ApplyResources(this.lblFileExcessTypeOverwrite, "lblFileExcessTypeOverwrite");
            this.lblFileExcessTypeOverwrite.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileExcessTypeOverwrite.Name = "lblFileExcessTypeOverwrite";
            //
            // rdoFileExcessTypeStop
            //
            resources.ApplyResources(this.rdoFileExcessTypeStop, "rdoFileExcessTypeStop");
            this.rdoFileExcessTypeStop.BoolValue = false;
            this.rdoFileExcessTypeStop.Name = "rdoFileExcessTypeStop";
            this.rdoFileExcessTypeStop.TabStop = true;
            this.rdoFileExcessTypeStop.UseVisualStyleBackColor = true;
            this.rdoFileExcessTypeStop.CheckedChanged += new System.EventHandler(this.DataChanged);
            //
            // lblFileExcessType
            //
            resources.ApplyResources(this.lblFileExcessType, "lblFileExcessType");
            this.lblFileExcessType.Name = "lblFileExcessType";
            //
            // rdoFileExcessTypeOverwrite
            //
            resources.ApplyResources(this.rdoFileExcessTypeOverwrite, "rdoFileExcessTypeOverwrite");
            this.rdoFileExcessTypeOverwrite.BoolValue = false;
            this.rdoFileExcessTypeOverwrite.Name = "rdoFileExcessTypeOverwrite";
            this.rdoFileExcessTypeOverwrite.TabStop = true;
            this.rdoFileExcessTypeOverwrite.UseVisualStyleBackColor = true;
            this.rdoFileExcessTypeOverwrite.CheckedChanged += new System.EventHandler(this.DataChanged);
            //
            // lblFileCountUnit
            //
            resources.ApplyResources(this.lblFileCountUnit, "lblFileCountUnit");
            this.lblFileCountUnit.Name = "lblFileCountUnit";
            //
            // lblFileCount
            //
            resources.ApplyResources(this.lblFileCount, "lblFileCount");
            this.lblFileCount.Name = "lblFileCount";
            //
            // grpFileNameAdd
            //
            this.grpFileNameAdd.Controls.Add(this.btnSaveFileNameEdit);
            this.grpFileNameAdd.Controls.Add(this.lblSaveFileNameFormat);
            this.grpFileNameAdd.Controls.Add(this.txtSaveFileNameFormat);
            this.grpFileNameAdd.Controls.Add(this.lblFileNameAdd);
            this.grpFileNameAdd.Controls.Add(this.lblSaveFileNameExample);
            this.grpFileNameAdd.Controls.Add(this.txtSaveFileNameExample);
            resources.ApplyResources(this.grpFileNameAdd, "grpFileNameAdd");
            this.grpFileNameAdd.Name = "grpFileNameAdd";
            this.grpFileNameAdd.TabStop = false;
            //
            // btnSaveFileNameEdit
            //
            resources.ApplyResources(this.btnSaveFileNameEdit, "btnSaveFileNameEdit");
            this.btnSaveFileNameEdit.Name = "btnSaveFileNameEdit";
            this.btnSaveFileNameEdit.UseVisualStyleBackColor = true;
            this.btnSaveFileNameEdit.Click += new System.EventHandler(this.OnSaveFileNameEditButtonClick);
            //
            // lblSaveFileNameFormat
            //
            resources.ApplyResources(this.lblSaveFileNameFormat, "lblSaveFileNameFormat");
            this.lblSaveFileNameFormat.Name = "lblSaveFileNameFormat";
            //
            // txtSaveFileNameFormat
            //
            resources.ApplyResources(this.txtSaveFileNameFormat, "txtSaveFileNameFormat");
            this.txtSaveFileNameFormat.IsRequired = false;
            this.txtSaveFileNameFormat.ItemName = Resources.CompareConditionTypeNoneText;
            this.txtSaveFileNameFormat.Name = "txtSaveFileNameFormat";
            this.txtSaveFileNameFormat.ReadOnly = true;
            this.txtSaveFileNameFormat.StringValue = "";
            this.txtSaveFileNameFormat.TabStop = false;
            //
            // lblFileNameAdd
            //
            resources.ApplyResources(this.lblFileNameAdd, "lblFileNameAdd");
            this.lblFileNameAdd.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileNameAdd.Name = "lblFileNameAdd";
            //
            // lblSaveFileNameExample
            //
            resources.ApplyResources(this.lblSaveFileNameExample, "lblSaveFileNameExample");
            this.lblSaveFileNameExample.Name = "lblSaveFileNameExample";
            //
            // txtSaveFileNameExample
            //
            resources.ApplyResources(this.txtSaveFileNameExample, "txtSaveFileNameExample");
            this.txtSaveFileNameExample.IsRequired = false;
            this.txtSaveFileNameExample.ItemName = Resources.CompareConditionTypeNoneText;
            this.txtSaveFileNameExample.Name = "txtSaveFileNameExample";
            this.txtSaveFileNameExample.ReadOnly = true;
            this.txtSaveFileNameExample.StringValue = "";
            this.txtSaveFileNameExample.TabStop = false;
            //
            // grpFileName
            //
            resources.ApplyResources(this.grpFileName, "grpFileName");
            this.grpFileName.Controls.Add(this.lblFileNameHeader);
            this.grpFileName.Controls.Add(this.txtFileName);
            this.grpFileName.Controls.Add(this.lblFileName);
            this.grpFileName.Controls.Add(this.lblFileNameFooter);
            this.grpFileName.Name = "grpFileName";
            this.grpFileName.TabStop = false;
            //
            // lblFileNameHeader
            //
            resources.ApplyResources(this.lblFileNameHeader, "lblFileNameHeader");
            this.lblFileNameHeader.Name = "lblFileNameHeader";
            //
            // txtFileName
            //
            resources.ApplyResources(this.txtFileName, "txtFileName");
            this.txtFileName.IsRequired = true;
            this.txtFileName.ItemName = Resources.CompareConditionTypeNoneText;
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.StringValue = "";
            this.txtFileName.TextChanged += new System.EventHandler(this.DataChanged);
            //
            // lblFileName
            //
            resources.ApplyResources(this.lblFileName, "lblFileName");
            this.lblFileName.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileName.Name = "lblFileName";
            //
            // lblFileNameFooter
            //
            resources.ApplyResources(this.lblFileNameFooter, "lblFileNameFooter");
            this.lblFileNameFooter.Name = "lblFileNameFooter";
            this.lblFileNameFooter.UseMnemonic = false;
            //
            // LoggingSaveControl
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblLoggingSaveTitle);
            this.Controls.Add(this.grpSaveFile);
            this.Controls.Add(this.grpFileName);
            resources.ApplyResources(this, "$this");
            this.Name = "LoggingSaveControl";
            this.grpSaveFile.ResumeLayout(false);
            this.grpSaveFile.PerformLayout();
            this.grpFileChange.ResumeLayout(false);
            this.grpFileChange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCondition)).EndInit();
            this.grpSaveFileCount.ResumeLayout(false);
            this.grpSaveFileCount.PerformLayout();
            this.grpFileNameAdd.ResumeLayout(false);
            this.grpFileNameAdd.PerformLayout();
            this.grpFileName.ResumeLayout(false);
            this.grpFileName.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #endregion
    }
}
