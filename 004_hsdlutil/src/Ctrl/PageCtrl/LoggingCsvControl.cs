/*
 * Edits the CSV output options of the one logging setting picked by _settingControl.SettingIndex,
 * working on the shared DataManager instance. EnterPage starts a change on DataManager, loads the
 * stored LoggingCsvData into the controls, runs a full redraw and clears _isChanged. LeavePage
 * then checks required fields, builds a new LoggingCsvData from the controls, stores it, checks
 * consistency, optimizes device data and commits. The designer wires each editable box to
 * DataChanged, so every edit reruns the enable cascade for that control and marks the page
 * changed. The CSV header is edited in CsvHeaderForm; this page only shows its text and carries
 * its data over.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtilBase;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
    public partial class LoggingCsvControl : PageControl
    {
        //*************************************************************************
        //* 定数定義
        //*************************************************************************
        //クラスコード
        private const UInt16 CLASS_CODE = 0x0504;   //1284



        //*************************************************************************
        //* コンストラクタ
        //*************************************************************************

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoggingCsvControl()
        {
            // InitializeComponent must run first, because the controls referenced below stay null
            // until it creates them.
            InitializeComponent();

            // Replaces the placeholder ItemName that the designer assigns. CheckRequired uses this
            // name in its error messages.
            this.txtTriggerOccurrence.ItemName = Resources.LoggingCsvControlTxtTriggerOccurrenceItemName;
            this.txtTriggerTitle.ItemName = Resources.LoggingCsvControlTxtTriggerTitleItemName;
            this.txtTriggerCancel.ItemName = Resources.LoggingCsvControlTxtTriggerCancelItemName;
            this.txtDateFormat.ItemName = Resources.LoggingCsvControlTxtDateFormatItemName;
            this.txtDateTitle.ItemName = Resources.LoggingCsvControlTxtDateTitleItemName;
            this.txtExample.ItemName = Resources.LoggingCsvControlTxtExampleItemName;
            // Caps the five editable text boxes at 32 characters. The read-only example box is
            // left out because it is filled only by code.
            this.txtDateTitle.MaxLength = 32;
            this.txtDateFormat.MaxLength = 32;
            this.txtTriggerTitle.MaxLength = 32;
            this.txtTriggerOccurrence.MaxLength = 32;
            this.txtTriggerCancel.MaxLength = 32;
        }



        //*************************************************************************
        //* パブリック関数
        //*************************************************************************

        /// <summary>
        /// ページ入場
        /// </summary>
        public override void EnterPage()
        {
            base.EnterPage();

            //データ構築開始
            DataManager dataMgr = DataManager.GetInstance();
            // Starts the change on the shared DataManager instance. LeavePage later calls Commit
            // on that same instance.
            dataMgr.StartChange();

            //設定値を初期化
            Int32 index = this._settingControl.SettingIndex;
            // The index picks one entry of LoggingSettingDataArray. LeavePage reads and replaces
            // the same entry.
            LoggingCsvData loggingCsvData = dataMgr.SettingData.LoggingSettingDataArray[index].LoggingCsvData;

            // The page-changed flag is cleared only after all fields are loaded and the full
            // redraw runs. Loading stored values therefore never counts as a user edit.
            this.chkDateOutput.BoolValue = loggingCsvData.BDateOutput;
            this.chkDateFormat.BoolValue = loggingCsvData.BDateFormat;
            this.txtDateTitle.StringValue = loggingCsvData.StrDateTitle;
            this.txtDateFormat.StringValue = loggingCsvData.StrDateFormat;

            this.chkTriggerOutput.BoolValue = loggingCsvData.BTriggerOutput;
            this.txtTriggerTitle.StringValue = loggingCsvData.StrTriggerTitle;
            this.txtTriggerOccurrence.StringValue = loggingCsvData.StrTriggerOccurrence;
            this.txtTriggerCancel.StringValue = loggingCsvData.StrTriggerCancel;

            // RedrawControls has no branch for this check box, so toggling it only sets the
            // changed flag.
            this.chkIndexOutput.BoolValue = loggingCsvData.BIndexOutput;

            //コントロールを再描画
            RedrawControls(sender: null);

            //変更フラグを初期化
            this._isChanged = false;
        }


        /// <summary>
        /// ページ退場
        /// </summary>
        /// <param name="isCanceled">[Out] キャンセルフラグ</param>
        /// <param name="isRequiredCheck">[In] 必須チェックが必要かどうか</param>
        public override void LeavePage(ref Boolean isCanceled, Boolean isRequiredCheck)
        {
            base.LeavePage(ref isCanceled, isRequiredCheck);

            // With isRequiredCheck false, the required check is skipped. If the check fails, the
            // leave is cancelled before anything is written.
            if (isRequiredCheck && !(this.CheckRequired()))
            {
                isCanceled = true;
                return;
            }

            DataManager dataMgr = DataManager.GetInstance();

            //入力データ作成
            LoggingCsvData loggingCsvData = new LoggingCsvData();

            // Values are copied whether or not their controls are enabled. A disabled box still
            // contributes whatever text it holds.
            loggingCsvData.BDateOutput = this.chkDateOutput.BoolValue;
            loggingCsvData.BDateFormat = this.chkDateFormat.BoolValue;
            loggingCsvData.StrDateTitle = this.txtDateTitle.StringValue;
            loggingCsvData.StrDateFormat = this.txtDateFormat.StringValue;

            loggingCsvData.BTriggerOutput = this.chkTriggerOutput.BoolValue;
            loggingCsvData.StrTriggerTitle = this.txtTriggerTitle.StringValue;
            loggingCsvData.StrTriggerOccurrence = this.txtTriggerOccurrence.StringValue;
            loggingCsvData.StrTriggerCancel = this.txtTriggerCancel.StringValue;

            loggingCsvData.BIndexOutput = this.chkIndexOutput.BoolValue;

            // This page does not edit CsvHeaderData. It is taken from the currently stored object
            // so that replacing the whole LoggingCsvData keeps it.
            var csvHeaderData = dataMgr.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingCsvData.CsvHeaderData;
            loggingCsvData.CsvHeaderData = csvHeaderData;

            // データ更新
            Int32 index = this._settingControl.SettingIndex;
            // The new data must be stored before CheckConsistency, because that check reads the
            // setting back from DataManager rather than from the controls.
            dataMgr.SettingData.LoggingSettingDataArray[index].LoggingCsvData = loggingCsvData;

            // 整合性チェック
            if (!(this.CheckConsistency()))
            {
                isCanceled = true;
                return;
            }

            // Runs only after both checks pass, and before Commit, for this page's setting type
            // and index.
            DataManager.OptimizeDeviceData(this._settingControl.SettingType, this._settingControl.SettingIndex);

            try
            {
                // If Commit throws AppException, the message is shown under this class code and
                // the leave is cancelled.
                dataMgr.Commit();
            }
            catch (AppException ex)
            {
                ex.ShowMessageBox(CLASS_CODE, 0);
                isCanceled = true;
            }
        }


        
        //*************************************************************************
        //* プライベート関数
        //*************************************************************************

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>入力OKならTrue、だめならFalse</returns>
        private bool CheckRequired()
        {
            // エラーリスト取得
            List<AppError> errLst = new List<AppError>();

            // Disabled boxes are skipped. In WinForms, Enabled also reads false when a parent
            // group is disabled, so for non-trigger logging the three trigger boxes may be empty.
            // Every missing field is collected first, so one message lists them all.
            if (this.txtDateTitle.Enabled && String.IsNullOrEmpty(this.txtDateTitle.Text))
            {
                errLst.Add(new DataRequiredError(CLASS_CODE, 0, txtDateTitle.ItemName));
            }

            if (this.txtDateFormat.Enabled && string.IsNullOrEmpty(this.txtDateFormat.Text))
            {
                errLst.Add(new DataRequiredError(CLASS_CODE, 0, txtDateFormat.ItemName));
            }

            if (this.txtTriggerTitle.Enabled && String.IsNullOrEmpty(this.txtTriggerTitle.Text))
            {
                errLst.Add(new DataRequiredError(CLASS_CODE, 0, txtTriggerTitle.ItemName));
            }

            if (this.txtTriggerOccurrence.Enabled && String.IsNullOrEmpty(this.txtTriggerOccurrence.Text))
            {
                errLst.Add(new DataRequiredError(CLASS_CODE, 0, txtTriggerOccurrence.ItemName));
            }

            if (this.txtTriggerCancel.Enabled && String.IsNullOrEmpty(this.txtTriggerCancel.Text))
            {
                errLst.Add(new DataRequiredError(CLASS_CODE, 0, txtTriggerCancel.ItemName));
            }

            //チェック結果データ
            AppCheckResult res = new AppCheckResult(errLst);

            // The collected errors are shown together in one message box, and the leave is
            // refused.
            if (res.IsError)
            {
                res.ShowMessageBox(CLASS_CODE, 0);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 整合性チェック
        /// </summary>
        private bool CheckConsistency()
        {
            DataManager dataMgr = DataManager.GetInstance();

            Int32 index = this._settingControl.SettingIndex;
            LoggingCsvData loggingCsvData = dataMgr.SettingData.LoggingSettingDataArray[index].LoggingCsvData;

            // 日付書式カンマチェック
            if (loggingCsvData.BDateOutput && loggingCsvData.BDateFormat)
            {
                // Passes the stored date title and date format to
                // DataManager.CheckDateFormatCommaCount. Any error it reports is shown and blocks
                // the leave.
                AppCheckResult checkRes = DataManager.CheckDateFormatCommaCount(
                                                        loggingCsvData.StrDateTitle, loggingCsvData.StrDateFormat);
                if (checkRes.IsError)
                {
                    checkRes.ShowMessageBox(CLASS_CODE, 0);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// データ変更通知
        /// </summary>
        private void DataChanged(Object sender, EventArgs e)
        {
            // コントロール再描画
            this.RedrawControls(sender);

            // 変更フラグ
            this._isChanged = true;
        }

        /// <summary>
        /// コントロール再描画
        /// </summary>
        private void RedrawControls(Object sender)
        {
            // データ取得
            DataManager dataMgr = DataManager.GetInstance();

            Int32 index = this._settingControl.SettingIndex;
            // The logging type comes from the stored setting, not from this page, so it is fixed
            // while the page is shown.
            LoggingSettingData loggingSettingData = dataMgr.SettingData.LoggingSettingDataArray[index];
            LoggingTypeData loggingTypeData = loggingSettingData.LoggingTypeData;

            // 全体
            if (sender == null)
            {
                // A null sender means a full redraw. It replays each branch in dependency order:
                // date output (which cascades into date format), then trigger output, then the
                // date format text (which refreshes the labels).
                this.RedrawControls(this.chkDateOutput);
                this.RedrawControls(this.chkTriggerOutput);
                this.RedrawControls(this.txtDateFormat);

                // The trigger group is enabled only for LoggingType.Trigger. Disabling the group
                // makes its child boxes report Enabled false as well.
                if (loggingTypeData.LoggingType == LoggingType.Trigger)
                {
                    this.grpTrigger.Enabled = true;
                }
                else
                {
                    this.grpTrigger.Enabled = false;
                }

              // Visibility of the three CSV header controls follows the application-wide
              // IsCsvHeaderEnabled flag. It is evaluated only on a full redraw.
              if (AppBaseManager.GetInstance().IsCsvHeaderEnabled)
              {
                btnCsvHeader.Visible = true;
                txtCsvHeader.Visible = true;
                lblCsvHeader.Visible = true;                  
              }
              else
              {
                btnCsvHeader.Visible = false;
                txtCsvHeader.Visible = false;
                lblCsvHeader.Visible = false;
              }              
            }

            // 出力日時チェック
            if (sender == this.chkDateOutput)
            {
                // Date format can be chosen only while date output is checked.
                if (this.chkDateOutput.Checked)
                {
                    this.chkDateFormat.Enabled = true;
                }
                else
                {
                    this.chkDateFormat.Enabled = false;
                }

                // Re-evaluates the format branch so the title and format boxes follow
                // chkDateFormat's current Checked state.
                this.RedrawControls(this.chkDateFormat);
            }

            // 書式出力チェック
            if (sender == this.chkDateFormat)
            {
                // The date title and date format boxes are editable only while date format is
                // checked.
                if (this.chkDateFormat.Checked)
                {
                    this.txtDateTitle.Enabled = true;
                    this.txtDateFormat.Enabled = true;
                }
                else
                {
                    this.txtDateTitle.Enabled = false;
                    this.txtDateFormat.Enabled = false;
                }
            }

            // ロギング種別トリガ出力チェック
            if (sender == this.chkTriggerOutput)
            {
                if (this.chkTriggerOutput.Checked)
                {
                    this.txtTriggerTitle.Enabled = true;
                    this.txtTriggerOccurrence.Enabled = true;
                    this.txtTriggerCancel.Enabled = true;

                    // For trigger logging, the cancel text stays disabled unless
                    // DataManager.IsTriggerConditionLevel returns true for this setting. Checking
                    // trigger output then enables only the title and occurrence boxes.
                    if (loggingTypeData.LoggingType == LoggingType.Trigger)
                    {
                        if (!(DataManager.IsTriggerConditionLevel(loggingSettingData)))
                        {
                            this.txtTriggerCancel.Enabled = false;
                        }
                    }
                }
                else
                {
                    this.txtTriggerTitle.Enabled = false;
                    this.txtTriggerOccurrence.Enabled = false;
                    this.txtTriggerCancel.Enabled = false;
                }
            }

            // 日付書式チェック
            if (sender == this.txtDateFormat)
            {
                // Every change to the date format text refreshes the example and the header text.
                this.RedrawLabels();
            }
        }

        /// <summary>
        /// ラベル再描画
        /// </summary>
        private void RedrawLabels()
        {

            // The example is built from the live text, not the stored value, so it follows each
            // keystroke. It is blank while date format is unchecked.
            if (this.chkDateFormat.Checked)
            {
                //日付例の取得
                this.txtExample.Text = DataManager.GetDateTimeExample(this.txtDateFormat.Text);
            }
            else
            {
                this.txtExample.Text = "";
            }

            DataManager dataMgr = DataManager.GetInstance();
            int index = this._settingControl.SettingIndex;
            LoggingCsvData loggingCsvData = dataMgr.SettingData.LoggingSettingDataArray[index].LoggingCsvData;

            // Read from DataManager rather than a field, so it shows what the setting holds at
            // call time, including anything stored through CsvHeaderForm.
            txtCsvHeader.Text = loggingCsvData.CsvHeaderData.StrCsvHeaderTypeText;
        }

        /// <summary>
        /// Opens the header editor modally for this page's setting type and index.
        /// </summary>
        private void btnCsvHeader_Click(object sender, EventArgs e)
        {
          // The using block disposes the form once the dialog closes.
          using (CsvHeaderForm frmHeader = new CsvHeaderForm())
          {
            frmHeader.SettingType = this._settingControl.SettingType;
            frmHeader.SettingIndex = this._settingControl.SettingIndex;
            DialogResult dr = frmHeader.ShowDialog();
            // Only OK marks the page changed and refreshes the header text. Any other result
            // leaves both as they were.
            if(dr == DialogResult.OK)
            {
              _isChanged = true;
              RedrawLabels();
            }
          }
        }
    }
}
