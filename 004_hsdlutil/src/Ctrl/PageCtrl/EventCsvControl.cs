/*
 * Edits how an event setting writes dates in its log CSV: whether a date column is output, its
 * title and its format, plus a read-only preview and the CSV header chosen in a separate dialog.
 * EnterPage calls StartChange, copies the stored EventCsvData for the current SettingIndex into
 * the controls and refreshes enable state, visibility and preview. Edits only set the change flag;
 * the model is updated in LeavePage, which builds a new EventCsvData, replaces the stored entry,
 * checks it and commits. The header button opens CsvHeaderForm for the same SettingType and
 * SettingIndex and refreshes the header text when it returns OK.
 */
using GalleRex.QD81DL96.HSDLUtil.Ctrl;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Data;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtilBase;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
    /// <summary>
    /// EventCsvクラス(イベント設定のログCSV出力フォーマット画面)
    /// </summary>
    public partial class EventCsvControl : PageControl
    {
        ////////////////////////////////////////////////////////////
        /// 定数定義
        ////////////////////////////////////////////////////////////

        /// <summary>
        /// エラービューに表示するエラーメッセージのクラスコード
        /// </summary>
        private const ushort CLASS_CODE = 1284;

        ////////////////////////////////////////////////////////////
        /// コンストラクタ関数
        ////////////////////////////////////////////////////////////

        /// <summary>
        /// コンストラクタ関数
        /// </summary>
        public EventCsvControl()
        {
            InitializeComponent();
            this.txtDateFormat.ItemName = Resources.EventCsvControlTxtDateFormatItemName;
            this.txtDateTitle.ItemName = Resources.EventCsvControlTxtDateTitleItemName;
            this.txtExample.ItemName = Resources.EventCsvControlTxtExampleItemName;
            // Both date boxes are capped at 32 characters.
            this.txtDateTitle.MaxLength = 32;
            this.txtDateFormat.MaxLength = 32;
        }

        ////////////////////////////////////////////////////////////
        /// ベース関数(オーバーライド)
        ////////////////////////////////////////////////////////////

        /// <summary>
        /// 画面表示時の処理
        /// </summary>
        public override void EnterPage()
        {
            base.EnterPage();

            // コピー前の値に戻す
            var dataManager = DataManager.GetInstance();
            dataManager.StartChange();

            int settingIndex = this._settingControl.SettingIndex;
            EventCsvData m_eventCsvData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventCsvData;

            this.chkDateFormat.BoolValue = m_eventCsvData.BDateFormat;
            this.txtDateTitle.StringValue = m_eventCsvData.StrDateTitle;
            this.txtDateFormat.StringValue = m_eventCsvData.StrDateFormat;

            // A null sender makes RedrawControls do a full refresh, so enable state, preview and
            // header visibility match the values just loaded; the change flag is cleared after
            // this.
            this.RedrawControls(null);
            this._isChanged = false;
        }

        /// <summary>
        /// 画面を離れる時の処理
        /// </summary>
        /// <param name="isCanceled">次画面へ進むのをキャンセルするフラグ</param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            base.LeavePage(ref isCanceled, isRequiredCheck);

            // Because of the short-circuit, CheckRequired and its message box run only when
            // isRequiredCheck is true.
            if (isRequiredCheck == true && this.CheckRequired() == false)
            {
                isCanceled = true;
                return;
            }

            // 画面の設定値を設定サンプルに反映
            var dataManager = DataManager.GetInstance();

            // A fresh instance replaces the stored one, so any EventCsvData field not set below
            // keeps whatever the constructor gives it.
            EventCsvData eventCsvData = new EventCsvData();

            eventCsvData.BDateFormat = this.chkDateFormat.BoolValue;
            eventCsvData.StrDateTitle = this.txtDateTitle.StringValue;
            eventCsvData.StrDateFormat = this.txtDateFormat.StringValue;

            // CSVヘッダー情報は、本子画面にはないので、元データを引き継ぐ
            eventCsvData.CsvHeaderData = dataManager.SettingData.EventSettingDataArray[this._settingControl.SettingIndex].EventCsvData.CsvHeaderData;

            // The header was read from the old entry just above; it must be taken before this
            // assignment replaces that entry.
            int settingIndex = this._settingControl.SettingIndex;
            dataManager.SettingData.EventSettingDataArray[settingIndex].EventCsvData = eventCsvData;

            // 整合性チェック実施
            if (this.CheckConsistency() == false)
            {
                isCanceled = true;
                return;
            }
            
            // Reached only when the date check passes; Commit follows, and an AppException from it
            // cancels leaving the page.
            DataManager.OptimizeDeviceData(this._settingControl.SettingType, this._settingControl.SettingIndex);

            // 確定
            try
            {
                dataManager.Commit();
            }
            catch (AppException e)
            {
                e.ShowMessageBox(EventCsvControl.CLASS_CODE, 0);
                isCanceled = true;
            }
        }

        /// <summary>
        /// 必須入力チェックを行います。
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckRequired()
        {
            var errorList = new List<AppError>();
            // Disabled boxes are skipped; with the date checkbox unchecked both are disabled, so
            // empty title and format pass and the method returns true.
            if (this.txtDateTitle.Enabled == true && string.IsNullOrEmpty(this.txtDateTitle.Text) == true)
            {
                errorList.Add(new DataRequiredError(
                    EventCsvControl.CLASS_CODE,
                    0,
                    this.txtDateTitle.ItemName));
            }
            if (this.txtDateFormat.Enabled == true && string.IsNullOrEmpty(this.txtDateFormat.Text) == true)
            {
                errorList.Add(new DataRequiredError(
                    EventCsvControl.CLASS_CODE,
                    0,
                    this.txtDateFormat.ItemName));
            }

            // Both missing fields are gathered first so one message box lists every error.
            var checkResult = new AppCheckResult(errorList);
            if (checkResult.IsError == true)
            {
                checkResult.ShowMessageBox(EventCsvControl.CLASS_CODE, 0);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 整合性チェックを行います。
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckConsistency()
        {
            // 日付形式の整合性チェック
            var dataManager = DataManager.GetInstance();
            int settingIndex = this._settingControl.SettingIndex;
            EventCsvData eventCsvData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventCsvData;

            // The check runs only when date output is on; title and format are passed to
            // CheckDateFormatCommaCount and any error is shown and blocks leaving.
            if (eventCsvData.BDateFormat)
            {
                AppCheckResult checkResult = DataManager.CheckDateFormatCommaCount(
                    eventCsvData.StrDateTitle,
                    eventCsvData.StrDateFormat);
                if (checkResult.IsError == true)
                {
                    checkResult.ShowMessageBox(EventCsvControl.CLASS_CODE, 0);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 画面の変更をチェックしフラグを設定する
        /// </summary>
        /// <param name="sender">変更元</param>
        /// <param name="e">EventArgs</param>
        private void DataChanged(object sender, EventArgs e)
        {
            // 画面項目の変更
            this.RedrawControls(sender);

            // Unlike the completion page, edits here do not touch the model until LeavePage.
            this._isChanged = true;
        }

        /// <summary>
        /// 画面項目の表示を更新します。
        /// </summary>
        private void RedrawControls(Object sender)
        {
            // Full refresh: recurses with the checkbox and the format box as senders to apply both
            // branches below, then shows or hides all three header controls from AppBaseManager's
            // IsCsvHeaderEnabled.
            if (sender == null)
            {
                this.RedrawControls(this.chkDateFormat);
                this.RedrawControls(this.txtDateFormat);
                if (AppBaseManager.GetInstance().IsCsvHeaderEnabled)
                {
                    this.btnCsvHeader.Visible = true;
                    this.txtCsvHeader.Visible = true;
                    this.lblCsvHeader.Visible = true;
                }
                else
                {
                    this.btnCsvHeader.Visible = false;
                    this.txtCsvHeader.Visible = false;
                    this.lblCsvHeader.Visible = false;
                }
            }
            // Title and format boxes follow the checkbox, which also decides whether CheckRequired
            // looks at them.
            if (sender == this.chkDateFormat)
            {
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
            // A format change recomputes the preview and header text.
            if (sender == this.txtDateFormat)
            {
                this.RedrawLabels();
            }
        }

        private void RedrawLabels()
        {
            // The preview comes from DataManager.GetDateTimeExample on the current format text; it
            // is blank when date output is off.
            if (this.chkDateFormat.Checked)
            {
                this.txtExample.Text = DataManager.GetDateTimeExample(this.txtDateFormat.Text);
            }
            else
            {
                this.txtExample.Text = "";
            }

            var dataManager = DataManager.GetInstance();
            int settingIndex = this._settingControl.SettingIndex;
            EventCsvData eventCsvData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventCsvData;
            // Header text is read from the stored entry for SettingIndex, not from a control, so
            // it reflects the model at the time of the call.
            this.txtCsvHeader.Text = eventCsvData.CsvHeaderData.StrCsvHeaderTypeText;

        }

        private void btnCsvHeader_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog; SettingType and SettingIndex are set before
            // ShowDialog, and any result other than OK leaves the flag and display unchanged.
            using (var frm = new CsvHeaderForm())
            {
                frm.SettingType = this._settingControl.SettingType;
                frm.SettingIndex = this._settingControl.SettingIndex;
                DialogResult result = frm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    this._isChanged = true;
                    this.RedrawLabels();
                }
            }
        }
    }
}
