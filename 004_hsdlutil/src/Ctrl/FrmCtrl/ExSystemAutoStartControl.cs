/*
 * Provides the detail screen for the system auto-start settings: auto-start, stopping on logging
 * stop, stopping after a timer, and the time value. EnterForm starts a change in DataManager,
 * copies AutoStartData into the controls, refreshes which controls are enabled or visible, and
 * then clears the change flag. Check box and text edits pass through DataChanged to
 * RedrawControls, which enables dependent inputs and shows the logging-stop warning. LeaveForm
 * checks the required fields, writes a new AutoStartData into SettingData and commits it, setting
 * isCanceled when any step fails. The stop-all button sets every ex-event entry's FileExcessType
 * to Stop.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using Resource = GalleRex.QD81DL96.HSDLUtil.Properties.Resources;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl
{
    /// <summary>
    /// システム自動起動設定フォームコントロールクラス
    /// </summary>
    public class ExSystemAutoStartControl : FormControl
    {
        #region フィールド

        /// <summary>
        /// クラスコードを表す定数
        /// </summary> 
        private const ushort CLASS_CODE = 0x0402;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblAutoStart;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox chkAutoStart;
        private System.Windows.Forms.Label lblSystemAutoStart;
        private System.Windows.Forms.GroupBox grpStopSetting;
        /// <summary>
        /// btnStopAll and lblStopAll are shown or hidden together by RedrawControls.
        /// </summary>
        private System.Windows.Forms.Button btnStopAll;
        private System.Windows.Forms.Label lblStopAll;
        private System.Windows.Forms.Label lblStopSetting;
        private System.Windows.Forms.Label lblLoggingStop;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox chkLoggingStop;
        private System.Windows.Forms.Label lblTimerStop;
        private System.Windows.Forms.Label lblTimeUnit;
        private System.Windows.Forms.Label lblTime;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox chkTimerStop;
        /// <summary>
        /// The time input has a range of 1 to 86400 and is required. RedrawControls enables it only
        /// while chkTimerStop is checked.
        /// </summary>
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox txtTime;

        #endregion

        #region メソッド（非公開）

        #region コンポーネント関連

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Windows フォーム デザイナで生成されたコードです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExSystemAutoStartControl));
            this.lblAutoStart = new System.Windows.Forms.Label();
            this.chkAutoStart = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.lblSystemAutoStart = new System.Windows.Forms.Label();
            this.grpStopSetting = new System.Windows.Forms.GroupBox();
            this.txtTime = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
            this.btnStopAll = new System.Windows.Forms.Button();
            this.lblStopAll = new System.Windows.Forms.Label();
            this.lblStopSetting = new System.Windows.Forms.Label();
            this.lblLoggingStop = new System.Windows.Forms.Label();
            this.chkLoggingStop = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.lblTimerStop = new System.Windows.Forms.Label();
            this.lblTimeUnit = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.chkTimerStop = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.grpStopSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAutoStart
            // 
            resources.ApplyResources(this.lblAutoStart, "lblAutoStart");
            this.lblAutoStart.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblAutoStart.Name = "lblAutoStart";
            // 
            // chkAutoStart
            // 
            resources.ApplyResources(this.chkAutoStart, "chkAutoStart");
            this.chkAutoStart.BoolValue = false;
            this.chkAutoStart.Name = "chkAutoStart";
            this.chkAutoStart.UseVisualStyleBackColor = true;
            this.chkAutoStart.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblSystemAutoStart
            // 
            resources.ApplyResources(this.lblSystemAutoStart, "lblSystemAutoStart");
            this.lblSystemAutoStart.Name = "lblSystemAutoStart";
            // 
            // grpStopSetting
            // 
            this.grpStopSetting.Controls.Add(this.txtTime);
            this.grpStopSetting.Controls.Add(this.btnStopAll);
            this.grpStopSetting.Controls.Add(this.lblStopAll);
            this.grpStopSetting.Controls.Add(this.lblStopSetting);
            this.grpStopSetting.Controls.Add(this.lblLoggingStop);
            this.grpStopSetting.Controls.Add(this.chkLoggingStop);
            this.grpStopSetting.Controls.Add(this.lblTimerStop);
            this.grpStopSetting.Controls.Add(this.lblTimeUnit);
            this.grpStopSetting.Controls.Add(this.lblTime);
            this.grpStopSetting.Controls.Add(this.chkTimerStop);
            resources.ApplyResources(this.grpStopSetting, "grpStopSetting");
            this.grpStopSetting.Name = "grpStopSetting";
            this.grpStopSetting.TabStop = false;
            // 
            // txtTime
            // 
            resources.ApplyResources(this.txtTime, "txtTime");
            this.txtTime.IntValue = 0;
            this.txtTime.IsRequired = true;
            this.txtTime.ItemName = Resource.WeekTypeNoneText;
            this.txtTime.Max = 86400;
            this.txtTime.Min = 1;
            this.txtTime.Name = "txtTime";
            this.txtTime.StringValue = "";
            this.txtTime.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // btnStopAll
            // 
            resources.ApplyResources(this.btnStopAll, "btnStopAll");
            this.btnStopAll.Name = "btnStopAll";
            this.btnStopAll.UseVisualStyleBackColor = true;
            this.btnStopAll.Click += new System.EventHandler(this.btnStopAll_Click);
            // 
            // lblStopAll
            // 
            resources.ApplyResources(this.lblStopAll, "lblStopAll");
            this.lblStopAll.ForeColor = System.Drawing.Color.Red;
            this.lblStopAll.Name = "lblStopAll";
            // 
            // lblStopSetting
            // 
            resources.ApplyResources(this.lblStopSetting, "lblStopSetting");
            this.lblStopSetting.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblStopSetting.Name = "lblStopSetting";
            // 
            // lblLoggingStop
            // 
            resources.ApplyResources(this.lblLoggingStop, "lblLoggingStop");
            this.lblLoggingStop.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingStop.Name = "lblLoggingStop";
            // 
            // chkLoggingStop
            // 
            resources.ApplyResources(this.chkLoggingStop, "chkLoggingStop");
            this.chkLoggingStop.BoolValue = false;
            this.chkLoggingStop.Name = "chkLoggingStop";
            this.chkLoggingStop.UseVisualStyleBackColor = true;
            this.chkLoggingStop.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblTimerStop
            // 
            resources.ApplyResources(this.lblTimerStop, "lblTimerStop");
            this.lblTimerStop.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTimerStop.Name = "lblTimerStop";
            // 
            // lblTimeUnit
            // 
            resources.ApplyResources(this.lblTimeUnit, "lblTimeUnit");
            this.lblTimeUnit.Name = "lblTimeUnit";
            // 
            // lblTime
            // 
            resources.ApplyResources(this.lblTime, "lblTime");
            this.lblTime.Name = "lblTime";
            // 
            // chkTimerStop
            // 
            resources.ApplyResources(this.chkTimerStop, "chkTimerStop");
            this.chkTimerStop.BoolValue = false;
            this.chkTimerStop.Name = "chkTimerStop";
            this.chkTimerStop.UseVisualStyleBackColor = true;
            this.chkTimerStop.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // ExSystemAutoStartControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblAutoStart);
            this.Controls.Add(this.chkAutoStart);
            this.Controls.Add(this.lblSystemAutoStart);
            this.Controls.Add(this.grpStopSetting);
            resources.ApplyResources(this, "$this");
            this.Name = "ExSystemAutoStartControl";
            this.grpStopSetting.ResumeLayout(false);
            this.grpStopSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

        #region メソッド（公開）

        /// <summary>
        /// 新規作成処理
        /// </summary>
        public ExSystemAutoStartControl()
        {
            // ItemName is set after InitializeComponent because the designer code assigns a
            // different resource to it. DataRequiredError later takes its item name from this
            // property.
            this.InitializeComponent();

            // IntegerTextBoxの設定値の初期化
            this.txtTime.ItemName = Resource.SystemAutoStartControlTxtTimeItemName;
        }

        /// <summary>
        /// 画面遷移時処理
        /// </summary>
        public override void EnterForm()
        {
            base.EnterForm();

            DataManager dataManager = DataManager.GetInstance();

            // 変更を開始する
		    dataManager.StartChange();

            // 再描画 
            AutoStartData autoStartData = dataManager.SettingData.SystemSettingData.AutoStartData;

            //【S1R-7M-01088】プログラムリストの情報を更新する対応 
            this.chkAutoStart.BoolValue = autoStartData.BAutoStart;
            this.chkLoggingStop.BoolValue = autoStartData.BLoggingStop;
            this.chkTimerStop.BoolValue = autoStartData.BTimerStop;
            this.txtTime.IntValue = autoStartData.ITime;

            // DataChanged and RedrawControls(null) both refresh every dependent control and set
            // _isChanged. The flag is cleared afterwards so that loading the values does not count
            // as a user edit.
            this.DataChanged(null,new EventArgs());
            this.RedrawControls(null);

            // 入力変更の変数を初期化する
            this._isChanged = false;
        }

        /// <summary>
        /// 画面遷移時処理
        /// </summary>
        /// <param name="isCanceled">キャンセルならばtrue</param>
        public override void LeaveForm(ref bool isCanceled)
        {
            base.LeaveForm(ref isCanceled);

            // 必須チェック（エラーの場合はここから抜ける）
            if (!this.CheckRequired())
            {
                // Entering a required value fails when the time box is enabled and empty. In that
                // case the screen is kept and nothing is stored.
                isCanceled = true;
                return;
            }

            // 登録値をインスタンスに登録する
            DataManager dataManager = DataManager.GetInstance();

            // 起動登録
            AutoStartData autoStartData = new AutoStartData();
            autoStartData.BAutoStart = chkAutoStart.BoolValue;
            autoStartData.BLoggingStop = chkLoggingStop.BoolValue;
            autoStartData.BTimerStop = this.chkTimerStop.BoolValue;
            // The time value is stored even when the timer stop box is unchecked and the time box
            // is disabled.
            autoStartData.ITime = txtTime.IntValue;
            
            //【S1R-7M-01088】プログラムリストの情報を更新する対応
            dataManager.SettingData.SystemSettingData.AutoStartData = autoStartData;
            

            // 範囲チェック（エラーの場合はここから抜ける）
            if (!this.CheckConsistency())
            {
                isCanceled = true;
                return;
            }

            // データマネージャにコミット
            try
            {
                dataManager.Commit();
            }
            catch (AppException exception)
            {
                exception.ShowMessageBox(
                	CLASS_CODE,
                	0);
                // A failed commit shows its message using this class's code and keeps the user on
                // the screen.
                isCanceled = true;
                return;
            }
        }
        #endregion

        #region メソッド（非公開）

        /// <summary>
        /// 必須チェック処理
        /// </summary>
        /// <returns>チェック成功時はtrue</returns> 
        private bool CheckRequired()
        {
            // 必須入力エラー登録用
            List<AppError> requiredCheckErrorList = new List<AppError>();

            // 自動起動条件 一定時間毎入力用
            if (txtTime.Enabled && string.IsNullOrEmpty(txtTime.Text))
            {
                requiredCheckErrorList.Add(new DataRequiredError(
                	CLASS_CODE,
                	0,
                	txtTime.ItemName));
            }

            AppCheckResult checkResult = new AppCheckResult(requiredCheckErrorList);
            if (checkResult.IsError)
            {
                checkResult.ShowMessageBox(
                	CLASS_CODE,
                	0);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 整合性チェック処理
        /// </summary>
        /// <returns>チェック成功時はtrue</returns>
        private bool CheckConsistency()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// 値変更時の処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント状況</param> 
        private void DataChanged(object sender,EventArgs e)
        {
            // 再描画
            this.RedrawControls(sender);

            // 入力変更を通知する
            _isChanged = true;
        }

        /// <summary>
        /// 再描画処理
        /// </summary>
        /// <param name="sender">コントロール</param>
        private void RedrawControls(object sender)
        {
            // A null sender redraws all three check boxes in turn. Each of them also ends by
            // setting _isChanged.
            if (sender == null)
            {
                // 初期表示時はすべて更新する
                this.RedrawControls(this.chkAutoStart);
                this.RedrawControls(this.chkLoggingStop);
                this.RedrawControls(this.chkTimerStop);
            }

            // 自動起動設定
            if (sender == this.chkAutoStart)
            {
                // 使用可能/不可
                if (this.chkAutoStart.Checked)
                {
                    this.chkLoggingStop.Enabled = true; 
                    this.chkTimerStop.Enabled = true; 
                    RedrawControls(this.chkLoggingStop); // 子の状態欄も描画する
                    RedrawControls(this.chkTimerStop);
                }
                else
                {
                    this.chkLoggingStop.Enabled = false; 
                    this.chkTimerStop.Enabled = false;
                }
            }

            // ロギング停止する
            if (sender == this.chkLoggingStop)
            {
                // ロギング停止警告
                if (this.chkLoggingStop.Checked)
                {
                    // The warning appears only when logging stop is checked and
                    // IsLoggingStopWarning returns true.
                    if (IsLoggingStopWarning())
                    {
                        this.lblStopAll.Visible = true;
                        this.btnStopAll.Visible = true;
                    }
                    else
                    {
                        this.lblStopAll.Visible = false;
                        this.btnStopAll.Visible = false;
                    }
                }
                else
                {
                    this.lblStopAll.Visible = false;
                    this.btnStopAll.Visible = false;
                }
            }

            // 一定時間後に自動停止すする
            if (sender == this.chkTimerStop)
            {
                // 一定時間後にチェックされていた場合、一定時間後を使用可能にする
                if (this.chkTimerStop.Checked)
                {
                    this.txtTime.Enabled = true;
                }
                else
                {
                    this.txtTime.Enabled = false;
                }
            }

            // 入力変更を通知する
            _isChanged = true;
        }

        /// <summary>
        /// ロギング停止設定は警告表示有無を返す
        /// </summary>
        private bool IsLoggingStopWarning()
        {
            DataManager dM = DataManager.GetInstance();

            bool isExEvent = false;
            // The method returns false as soon as a non-null entry has FileExcessType.Stop, even
            // if earlier entries did not. It returns true only when at least one non-null entry
            // exists and none of them is Stop. For example, [Other, null, Stop] gives false, and
            // an array that is empty or all null gives false.
            foreach (ExEventSettingData exEventSettingData in dM.SettingData.ExEventSettingDataArray)
            {
                if (exEventSettingData != null)
                {
                    if (exEventSettingData.EventSettingData.EventSaveData.FileExcessType ==
                        FileExcessType.Stop)
                    {
                        return false;
                    }
                    else
                    {
                        isExEvent = true;
                    }
                }
            }

            return isExEvent;
        }

        /// <summary>
        /// After the user confirms, this sets FileExcessType to Stop on every non-null ex-event
        /// entry in SettingData. IsLoggingStopWarning then returns false, so the redraw hides the
        /// warning and the button.
        /// </summary>
        private void btnStopAll_Click(object sender, EventArgs e)
        {
            // すべての停止設定を行うか確認する
            CtrlError confirm = new CtrlError(
                GuiIconIdType.Question,
                CLASS_CODE,
                0,
                Resource.SystemAutoStartStopAllConfirmMessage);
            // Any result other than OK leaves the ex-event settings unchanged.
            if (confirm.ShowMessageBox() != DialogResult.OK)
            {
                return;
            }

            DataManager dM = DataManager.GetInstance();
            foreach (ExEventSettingData exEventSettingData in dM.SettingData.ExEventSettingDataArray)
            {
                if (exEventSettingData != null)
                {
                    exEventSettingData.EventSettingData.EventSaveData.FileExcessType = FileExcessType.Stop;
                }
            }

            this.RedrawControls(chkLoggingStop);

            // 入力変更を通知する
            _isChanged = true;
        }
    }
}
