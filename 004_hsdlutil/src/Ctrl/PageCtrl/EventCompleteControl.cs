/*
 * Holds the final page of an event setting, where the user names the event and sees whether the
 * setting is complete. EnterPage calls StartChange on the DataManager singleton, loads the stored
 * name for the current SettingIndex and redraws the title. While the page is shown, each edit of
 * the name is copied straight into the model by DataChanged. LeavePage runs the required check,
 * writes the name back, checks for duplicate setting names, optimizes the device data and calls
 * Commit, setting isCanceled when any step fails so the page is not left.
 */
using GalleRex.QD81DL96.HSDLUtil.Ctrl;
using GalleRex.QD81DL96.HSDLUtil.Data;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
    /// <summary>
    /// EventCompleteクラス(イベント設定の完了画面)
    /// </summary>
    public partial class EventCompleteControl : PageControl
    {
        ////////////////////////////////////////////////////////////
        /// 定数定義
        ////////////////////////////////////////////////////////////

        /// <summary>
        /// エラービューに表示するエラーメッセージのクラスコード
        /// </summary>
        private const ushort CLASS_CODE = 1283;

        ////////////////////////////////////////////////////////////
        /// コンストラクタ関数
        ////////////////////////////////////////////////////////////

        /// <summary>
        /// コンストラクタ関数
        /// </summary>
        public EventCompleteControl()
        {
            InitializeComponent();

            // Replaces the placeholder item name set by the designer; this name is what
            // DataRequiredError reports when the field is empty.
            this.txtEventName.ItemName = Resources.EventCompleteControlTxtEventNameItemName;
            this.txtEventName.MaxLength = 32;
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
            // StartChange here is paired with Commit in LeavePage, so edits made on this page lie
            // between the two calls.
            dataManager.StartChange();

            int settingIndex = this._settingControl.SettingIndex;

            // 画面に表示
            this.txtEventName.StringValue = dataManager.SettingData.EventSettingDataArray[settingIndex].StrEventName;

            // ヘッダの再描画
            this.RedrawCompleteTitle();

            // Cleared after the controls are filled, so loading the stored name does not count as
            // a user edit.
            this._isChanged = false;
        }

        /// <summary>
        /// 画面を離れる時の処理
        /// </summary>
        /// <param name="isCanceled">次画面へ進むのをキャンセルするフラグ</param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            base.LeavePage(ref isCanceled, isRequiredCheck);

            // Always computed, but only acted on when the caller asks for the required check; with
            // isRequiredCheck false an empty name is still written and committed.
            AppCheckResult checkResult = this.CheckRequired();

            if (isRequiredCheck == true && checkResult.IsError == true)
            {
                checkResult.ShowMessageBox(EventCompleteControl.CLASS_CODE, 0);
                isCanceled = true;
                return;
            }

            var dataManager = DataManager.GetInstance();
            int settingIndex = this._settingControl.SettingIndex;

            // 画面の設定値を設定サンプルに反映
            dataManager.SettingData.EventSettingDataArray[settingIndex].StrEventName =
                this.txtEventName.StringValue;

            // 整合性チェック実施
            if (this.CheckConsistency() == false)
            {
                isCanceled = true;
                return;
            }

            // Runs only after the required and duplicate checks have passed, and before Commit.
            DataManager.OptimizeDeviceData(this._settingControl.SettingType, this._settingControl.SettingIndex);
            
            // 確定
            try
            {
                // If Commit throws AppException, the message is shown and the page stays open
                // through isCanceled.
                dataManager.Commit();
            }
            catch (AppException e)
            {
                e.ShowMessageBox(EventCompleteControl.CLASS_CODE, 0);
                isCanceled = true;
            }
        }

        /// <summary>
        /// 必須入力チェックを行います。
        /// </summary>
        /// <returns>チェック結果</returns>
        private AppCheckResult CheckRequired()
        {
            var errorList = new List<AppError>();
            // A disabled box is skipped; the raw Text is tested, so a null or empty string yields
            // one error naming the field.
            if (this.txtEventName.Enabled == true && string.IsNullOrEmpty(this.txtEventName.Text) == true)
            {
                errorList.Add(new DataRequiredError(
                    EventCompleteControl.CLASS_CODE,
                    0,
                    this.txtEventName.ItemName));
            }

            return new AppCheckResult(errorList);
        }

        /// <summary>
        /// 整合性チェックを行います。
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckConsistency()
        {
            // 指定したイベント設定番号内の設定名称の重複チェック
            var dataManager = DataManager.GetInstance();
            int settingIndex = this._settingControl.SettingIndex;
            // Only SettingType is passed, so the new name must already be stored in the model
            // (done in LeavePage) before this runs.
            AppCheckResult checkResult = DataManager.CheckSettingNameDuplicate(
                this._settingControl.SettingType);

            var errorList = new List<AppError>();
            if (checkResult.IsError == true)
            {
                errorList.AddRange(checkResult.ErrorList);
            }

            // The collected errors are wrapped again so any message box is shown under this page's
            // CLASS_CODE.
            checkResult = new AppCheckResult(errorList);
            if (checkResult.IsError == true)
            {
                checkResult.ShowMessageBox(EventCompleteControl.CLASS_CODE, 0);
                return false;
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

            this._isChanged = true;

            // Only the name box writes to the model; other senders just set the change flag.
            if ( sender == this.txtEventName )
            {
                // ビューの値をモデルへ更新
                var dataManager = DataManager.GetInstance();
                int settingIndex = this._settingControl.SettingIndex;

                dataManager.SettingData.EventSettingDataArray[settingIndex].StrEventName = this.txtEventName.StringValue;
            }
        }

        /// <summary>
        /// 画面項目の表示を更新します。
        /// </summary>
        private void RedrawControls(object sender)
        {

        }

        /// <summary>
        /// Returns the result without showing a message box, unlike LeavePage, so a caller can
        /// decide how to report it.
        /// </summary>
        public override AppCheckResult CheckPageRequired()
        {
            return this.CheckRequired();
        }

        public void RedrawCompleteTitle()
        {
            // Red "not completed" text when IsSettingComplete is false, normal control text
            // otherwise.
            if (this._settingControl.IsSettingComplete())
            {
                this.lblEventCompleteTitle.Text = Resources.EventCompleteTitleCompletedText;
                this.lblEventCompleteTitle.ForeColor = SystemColors.ControlText;
            }
            else
            {
                this.lblEventCompleteTitle.Text = Resources.EventCompleteTitleNotCompletedText;
                this.lblEventCompleteTitle.ForeColor = System.Drawing.Color.Red;
            }
        }
    }
}
