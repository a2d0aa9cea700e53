/*
 * Edits the system auto-start settings held in the shared DataManager instance. EnterForm calls
 * StartChange on the manager, loads the stored AutoStartData into the check boxes, radio buttons
 * and time box, recomputes which controls are enabled or visible, and then clears the changed
 * flag. LeaveForm checks the required input, builds a new AutoStartData from the controls, stores
 * it in the setting data and commits; any failure is reported back through isCanceled. Every
 * control change goes through DataChanged to RedrawControls, which passes enabled states down from
 * the auto-start box to the stop options and the time box. A warning label and button appear when
 * the chosen stop condition conflicts with the file-excess settings of the logging, event and
 * report entries, and the button sets all of those entries to Stop.
 */
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl
{
    /// <summary>
    /// システム自動起動設定画面です。
    /// </summary>
    public partial class SystemAutoStartControl : FormControl
    {
        /// <summary>
        /// クラスコードです。
        /// </summary>
        private const ushort CLASS_CODE = 1026;

        /// <summary>
        /// 設定画面を初期化します。
        /// </summary>
        public SystemAutoStartControl()
        {
            // InitializeComponent must run first because it creates txtTime. The item name set
            // here replaces the one assigned in the designer and is the name shown in the
            // required-field error.
            InitializeComponent();

            //名称を設定
            txtTime.ItemName = Resources.SystemAutoStartControlTxtTimeItemName;
        }

        /// <summary>
        /// 画面が表示される直前の処理を行います。
        /// </summary>
        /// <remarks>
        /// 設定データから自動起動設定データを再設定します。
        /// </remarks>
        public override void EnterForm()
        {
            base.EnterForm();

            //Undo,Redo待避
            DataManager dm = DataManager.GetInstance();
            dm.StartChange();

            //設定データから自動起動設定の情報を再設定する
            AutoStartData autoStartData = dm.SettingData.SystemSettingData.AutoStartData;

            // 自動起動
            this.chkAutoStart.BoolValue = autoStartData.BAutoStart;

            // 収録停止
            this.chkLoggingStop.BoolValue = autoStartData.BLoggingStop;

            // 収録停止条件
            this.rdoStopTypeAll.BoolValue = autoStartData.StopType == StopType.AllStop;
            // Each radio button is set from its own comparison, so a StopType other than these two
            // leaves both unchecked.
            this.rdoStopTypeAny.BoolValue = autoStartData.StopType == StopType.AnyStop;

            // 定時刻停止
            this.chkTimerStop.BoolValue = autoStartData.BTimerStop;
            // The time loads even when timer stop is off. The designer limits this box to the
            // range 1 to 86400.
            this.txtTime.IntValue = autoStartData.ITime;

            // 変更
            this.DataChanged(null, new EventArgs());

            // 再描画
            this.RedrawControls(null);

            // DataChanged and RedrawControls both set the changed flag, so it is cleared only
            // after loading; without this, just showing the form would count as a change.
            _isChanged = false;
        }

        /// <summary>
        /// 画面が非表示になる直前の処理を行います。
        /// </summary>
        /// <param name="isCanceled">キャンセルしたかどうか。</param>
        /// <remarks>
        /// 入力された情報をもとに自動起動設定データを生成し
        /// 設定データにコミットします。
        /// </remarks>
        public override void LeaveForm(ref bool isCanceled)
        {
            base.LeaveForm(ref isCanceled);

            //必須チェック
            if (!CheckRequired())
            {
                // A failed required check cancels before the setting data is touched.
                isCanceled = true;
                return;
            }

            //入力された情報をもとに設定情報を再設定する
            DataManager dm = DataManager.GetInstance();

            // A new object replaces the stored one instead of editing it, so fields not set below
            // keep the defaults of a freshly constructed AutoStartData.
            AutoStartData autoStartData = new AutoStartData();

            autoStartData.BAutoStart = this.chkAutoStart.BoolValue;
            autoStartData.BLoggingStop = this.chkLoggingStop.BoolValue;
            // If neither radio button is checked, StopType keeps its initial value on the new
            // object.
            if (this.rdoStopTypeAll.BoolValue) { autoStartData.StopType = StopType.AllStop; }
            if (this.rdoStopTypeAny.BoolValue) { autoStartData.StopType = StopType.AnyStop; }
            autoStartData.BTimerStop = this.chkTimerStop.BoolValue;
            // Disabled controls are saved as well; for example, the time is still stored while
            // timer stop is off.
            autoStartData.ITime = this.txtTime.IntValue;

            //設定データに入力内容を反映
            dm.SettingData.SystemSettingData.AutoStartData = autoStartData;

            //整合性チェック
            if (!CheckConsistency())
            {
                isCanceled = true;
                return;
            }

            //設定情報をディスクに保存する
            try
            {
                // Commit runs only after both checks pass. An AppException is shown with this
                // class code and turned into a cancel instead of propagating.
                dm.Commit();
            }
            catch(AppException err)
            {
                err.ShowMessageBox(CLASS_CODE, 0);
                isCanceled = true;
            }
        }

        /// <summary>
        /// 必須チェックを行います。
        /// </summary>
        /// <returns>
        /// ok    : true
        /// error : false
        /// </returns>
        private bool CheckRequired()
        {
            List<AppError> errorList = new List<AppError>();

            // The time is required only while the box is enabled, which RedrawControls ties to
            // timer stop being checked.
            if (this.txtTime.Enabled && string.IsNullOrEmpty(this.txtTime.Text))
            {
                errorList.Add(new DataRequiredError(CLASS_CODE, 0, this.txtTime.ItemName));
            }

            // All collected errors are shown together in one message box.
            AppCheckResult checkResult = new AppCheckResult(errorList);
            if (checkResult.IsError)
            {
                checkResult.ShowMessageBox(CLASS_CODE, 0);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 整合性チェックを行います。
        /// </summary>
        /// <returns>
        /// ok    : true
        /// error : false
        /// </returns>
        private bool CheckConsistency()
        {
            // Always returns true, so LeaveForm goes on to commit whenever the required check
            // succeeds.
            return true;
        }

        /// <summary>
        /// コントロールの変更をあつかいます。
        /// </summary>
        /// <param name="sender">発火元</param>
        /// <param name="e">イベント引数</param>
        /// <remarks>
        /// コントロールの状態を再描画します。
        /// </remarks>
        private void DataChanged(object sender, EventArgs e)
        {
            // Wired to every check box and radio button and to the time box's TextChanged. Passing
            // the sender limits the redraw to that control and the controls that depend on it.
            this.RedrawControls(sender);
            _isChanged = true;
        }

        /// <summary>
        /// コントロールの状態を再描画します。
        /// </summary>
        private void RedrawControls(object sender)
        {
            if (sender == null)
            {
                // A null sender redraws from all three check boxes. When auto-start is unchecked,
                // its branch does not recurse, so these separate calls are what bring the radio
                // buttons and the time box in line with their own boxes.
                this.RedrawControls(this.chkAutoStart);
                this.RedrawControls(this.chkLoggingStop);
                this.RedrawControls(this.chkTimerStop);
            }

            // 自動起動
            if (sender == this.chkAutoStart)
            {
                //BOOLEAN値＝ON時
                if (this.chkAutoStart.Checked)
                {
                    chkLoggingStop.Enabled = true;
                    chkTimerStop.Enabled = true;

                    // Redrawing the re-enabled children carries the state further down; for
                    // example, checking auto-start while timer stop is checked enables txtTime.
                    this.RedrawControls(this.chkLoggingStop);
                    this.RedrawControls(this.chkTimerStop);
                }
                //BOOLEAN値＝OFF時
                else
                {
                    // Only the two check boxes are disabled here. Their dependents are not
                    // redrawn, so the radio buttons and the time box keep their current enabled
                    // state.
                    chkLoggingStop.Enabled = false;
                    chkTimerStop.Enabled = false;
                }
            }

            // 収録停止
            if (sender == this.chkLoggingStop)
            {
                //BOOLEAN値＝ON時
                if (this.chkLoggingStop.Checked)
                {
                    this.rdoStopTypeAll.Enabled = true;
                    this.rdoStopTypeAny.Enabled = true;

                    this.RedrawControls(this.rdoStopTypeAll);
                    this.RedrawControls(this.rdoStopTypeAny);
                }
                //BOOLEAN値＝OFF時
                else
                {
                    this.rdoStopTypeAll.Enabled = false;
                    this.rdoStopTypeAny.Enabled = false;

                    // Unchecking logging stop always hides the warning, whatever the stop type.
                    this.lblStopAll.Visible = false;
                    this.btnStopAll.Visible = false;
                }
            }

            // 収録停止条件
            if (sender == this.rdoStopTypeAll ||
                sender == this.rdoStopTypeAny)
            {
                //全て収録を停止またはいずれかが収録停止設定＝ON時
                if (this.rdoStopTypeAll.Checked || this.rdoStopTypeAny.Checked)
                {
                    //収録停止警告判定
                    if (this.IsLoggingStopWarning())
                    {
                        // The warning changes only when a stop type is checked; with neither
                        // checked, the current visibility is left as it is.
                        this.lblStopAll.Visible = true;
                        this.btnStopAll.Visible = true;
                    }
                    else
                    {
                        this.lblStopAll.Visible = false;
                        this.btnStopAll.Visible = false;
                    }
                }
            }

            // 定時刻停止
            if (sender == this.chkTimerStop)
            {
                //BOOLEAN値＝ON時
                if (this.chkTimerStop.Checked)
                {
                    this.txtTime.Enabled = true;
                }
                //BOOLEAN値＝OFF時
                else
                {
                    this.txtTime.Enabled = false;
                }
            }

            // Every call sets the flag, including each recursive call.
            _isChanged = true;
        }

        /// <summary>
        /// Returns whether the selected stop type conflicts with the file-excess type of the
        /// logging, event and report entries. Null entries are skipped in every loop.
        /// </summary>
        private bool IsLoggingStopWarning()
        {
            DataManager dm = DataManager.GetInstance();

            //全て収録を停止の場合
            if (this.rdoStopTypeAll.Checked)
            {
                // For AllStop, the first non-null entry in any of the three arrays that is not set
                // to Stop gives true. For example, two logging entries set to Stop plus one report
                // entry set otherwise returns true.
                bool warning = false;

                foreach (LoggingSettingData loggingData in dm.SettingData.LoggingSettingDataArray)
                {
                    if (loggingData != null &&
                        loggingData.LoggingSaveData.FileExcessType != FileExcessType.Stop)
                    {
                        return true;
                    }
                }

                foreach (EventSettingData eventData in dm.SettingData.EventSettingDataArray)
                {
                    if (eventData != null &&
                        eventData.EventSaveData.FileExcessType != FileExcessType.Stop)
                    {
                        return true;
                    }
                }

                foreach (ReportSettingData reportData in dm.SettingData.ReportSettingDataArray)
                {
                    if (reportData != null &&
                        reportData.ReportSaveData.FileExcessType != FileExcessType.Stop)
                    {
                        return true;
                    }
                }

                return warning;
            }
            //いずれかが収録停止設定＝ONの場合
            else if (this.rdoStopTypeAny.Checked)
            {
                // For AnyStop, a single Stop entry anywhere returns false at once. The flag
                // becomes true only after a non-null entry is seen, so arrays holding only nulls
                // give false.
                bool warning = false;

                foreach (LoggingSettingData loggingData in dm.SettingData.LoggingSettingDataArray)
                {
                    if (loggingData != null)
                    {
                        if (loggingData.LoggingSaveData.FileExcessType == FileExcessType.Stop)
                        {
                            return false;
                        }

                        warning = true;
                    }
                }

                foreach (EventSettingData eventData in dm.SettingData.EventSettingDataArray)
                {
                    if (eventData != null)
                    {
                        if (eventData.EventSaveData.FileExcessType == FileExcessType.Stop)
                        {
                            return false;
                        }

                        warning = true;
                    }
                }

                foreach (ReportSettingData reportData in dm.SettingData.ReportSettingDataArray)
                {
                    if (reportData != null)
                    {
                        if (reportData.ReportSaveData.FileExcessType == FileExcessType.Stop)
                        {
                            return false;
                        }

                        warning = true;
                    }
                }

                return warning;
            }

            // Reached only when neither radio button is checked.
            return false;
        }

        #region イベントリスナー

        /// <summary>
        /// 全て収録を停止するボタンのクリックを処理します。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントアルグ</param>
        private void btnStopAll_Click(object sender, EventArgs e)
        {
            //確認ダイアログを表示する
            CtrlError cErr = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Resources.SystemAutoStartStopAllConfirmMessage);
            // Any answer other than OK leaves every entry unchanged.
            if (cErr.ShowMessageBox() != DialogResult.OK)
            {
                return;
            }

            DataManager dm = DataManager.GetInstance();

            foreach (LoggingSettingData loggingData in dm.SettingData.LoggingSettingDataArray)
            {
                if (loggingData != null)
                {
                    // Changes the manager's existing setting objects in place, outside this
                    // control's own AutoStartData.
                    loggingData.LoggingSaveData.FileExcessType = FileExcessType.Stop;
                }
            }

            foreach (EventSettingData eventData in dm.SettingData.EventSettingDataArray)
            {
                if (eventData != null)
                {
                    eventData.EventSaveData.FileExcessType = FileExcessType.Stop;
                }
            }

            foreach (ReportSettingData reportData in dm.SettingData.ReportSettingDataArray)
            {
                if (reportData != null)
                {
                    reportData.ReportSaveData.FileExcessType = FileExcessType.Stop;
                }
            }

            // Every non-null entry is now Stop, so the warning check returns false for either stop
            // type. When a radio button is checked, this redraw hides the label and the button.
            this.RedrawControls(this.rdoStopTypeAll);

            _isChanged = true;
        }

        #endregion
    }
}
