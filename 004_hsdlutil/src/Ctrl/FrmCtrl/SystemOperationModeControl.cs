/*
 * Implements a settings page with a single checkbox that switches a shared operation mode on or
 * off. EnterForm opens a change session on the DataManager singleton and loads the stored flag.
 * Each toggle goes through DataChanged into RedrawControls, which may ask the user to confirm,
 * clear settings that conflict with the new mode, and write the mode back at once. LeaveForm
 * copies the screen value into the settings again and commits the session. isExEventModeBk holds
 * the last accepted value so a declined change can be reverted and unchanged clicks are ignored.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl
{
	public class SystemOperationModeControl : FormControl
	{
		/// <summary>
		/// Identifier passed to every message box this page shows, both the confirmation prompts
		/// and the commit error.
		/// </summary>
		private const ushort CLASS_CODE = 1033;
        /// <summary>
        /// Owns the custom checkbox (it is built with this container), so disposing the container
        /// also disposes the checkbox.
        /// </summary>
        private IContainer components;
        private Label lblSystemEventTitle;
        private Ctrl.Component.CustomCheckBox chkExEventMode;
        private Label lblSpecialMode;
        /// <summary>
        /// Last mode value the user accepted, or the value loaded in EnterForm; RedrawControls
        /// compares Checked against it to detect a real change and restores it when a prompt is
        /// declined.
        /// </summary>
        private bool isExEventModeBk;

		protected override void Dispose(bool disposing)
		{
			// Only the designer container is released here; the base class handles the rest of the
			// control tree.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        #region Component Designer generated code

        /// <summary>
        /// Builds the three child controls from resources and wires the checkbox's CheckedChanged
        /// to DataChanged, which is the only route into RedrawControls besides EnterForm.
        /// </summary>
        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemOperationModeControl));
            this.lblSystemEventTitle = new System.Windows.Forms.Label();
            this.chkExEventMode = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.lblSpecialMode = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblSystemEventTitle
            // 
            resources.ApplyResources(this.lblSystemEventTitle, "lblSystemEventTitle");
            this.lblSystemEventTitle.Name = "lblSystemEventTitle";
            // 
            // chkExEventMode
            // 
            resources.ApplyResources(this.chkExEventMode, "chkExEventMode");
            this.chkExEventMode.BoolValue = false;
            this.chkExEventMode.Name = "chkExEventMode";
            this.chkExEventMode.UseVisualStyleBackColor = true;
            this.chkExEventMode.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblSpecialMode
            // 
            resources.ApplyResources(this.lblSpecialMode, "lblSpecialMode");
            this.lblSpecialMode.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblSpecialMode.Name = "lblSpecialMode";
            // 
            // SystemOperationModeControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.chkExEventMode);
            this.Controls.Add(this.lblSpecialMode);
            this.Controls.Add(this.lblSystemEventTitle);
            resources.ApplyResources(this, "$this");
            this.Name = "SystemOperationModeControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion


		public SystemOperationModeControl()
		{
			// The layout must exist before EnterForm is called, because EnterForm writes straight
			// into chkExEventMode.
			InitializeComponent();
		}

        #region オーバーライドメソッド

        /// <summary>
        /// 表示切替処理（オーバーライド）
        /// </summary>
        public override void EnterForm()
        {
            base.EnterForm();

            // Every settings read and write on this page goes through this shared singleton, so
            // edits made here can be seen by other pages, the tree panel and the status bar.
            Data.Common.DataManager dataManager = Data.Common.DataManager.GetInstance();

            // データ変更前のデータ操作を宣言する
            dataManager.StartChange();

            // The backup is taken before the checkbox is set, so if setting BoolValue raises
            // CheckedChanged, RedrawControls sees Checked equal to the backup and does nothing.
            Data.Detail.OperationModeData operationModeData = dataManager.SettingData.SystemSettingData.OperationModeData;
            isExEventModeBk = operationModeData.BExEventMode;

            // データ設定
            this.chkExEventMode.BoolValue = operationModeData.BExEventMode;

            // 描画処理
            RedrawControls(null);
            // Cleared after loading, so any DataChanged raised while the stored value was being
            // shown does not count as a user edit.
            _isChanged = false;

        }

        /// <summary>
        /// 画面離脱処理（オーバーライド）
        /// </summary>
        /// <param name="isCanceled">遷移キャンセルの有無</param>
        public override void LeaveForm(ref bool isCanceled)
        {
            // Each early return below sets isCanceled, which keeps the user on this page; the
            // change session opened in EnterForm is then left uncommitted.
            base.LeaveForm(ref isCanceled);

            // 入力チェック
            if (!CheckRequired())
            {
                isCanceled = true;
                return;
            }

            // This overwrites OperationModeData with a new object built from the screen, replacing
            // the stored instance rather than editing it.
            Data.Common.DataManager dataManager = Data.Common.DataManager.GetInstance();

            // 動作モード設定情報をデータソースに設定
            dataManager.SettingData.SystemSettingData.OperationModeData = GetOperationModeDataFromScreen();

            //整合性チェック
            if (!CheckConsistency())
            {
                isCanceled = true;
                return;
            }

            // Commit closes the session opened by StartChange in EnterForm, including any arrays
            // that RedrawControls cleared while the page was open.
            try
            {
                // データ変更後のデータ操作の確定を実行する
                dataManager.Commit();
            }
            catch (AppException aE)
            {
                // A failed commit shows its message under this page's class code and blocks
                // navigation.
                aE.ShowMessageBox(CLASS_CODE, 0);
                isCanceled = true;
                return;
            }
        }

        #endregion


        #region イベントハンドラ

        private Data.Detail.OperationModeData GetOperationModeDataFromScreen()
        {
            // Only BExEventMode is copied from the screen; any other member keeps whatever the
            // parameterless constructor gives it.
            Data.Detail.OperationModeData operationModeData = new Data.Detail.OperationModeData();
            operationModeData.BExEventMode =this.chkExEventMode.BoolValue;

            return operationModeData;
        }

        #endregion


        #region プライベートメソッド

        /// <summary>
        /// 必須チェック処理
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckRequired()
        {
            return true;
        }

        /// <summary>
        /// 整合性チェック処理
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckConsistency()
        {
            return true;
        }

        /// <summary>
        /// データ変更イベント
        /// </summary>
        /// <param name="sender">イベント送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void DataChanged(object sender, EventArgs e)
        {
            // Redraw runs first, then the page is marked changed; this happens even when the
            // prompt is declined and the checkbox is set back.
            RedrawControls(sender);
            _isChanged = true;
        }

        /// <summary>
        /// コントロールの再描画を行う
        /// </summary>
        /// <param name="sender">イベント送信元オブジェクト</param>
        private void RedrawControls(object sender)
        {
            // CheckBox（『通信文モード動作時に通常通信文変換設定を行なう』が、
            // チェックされた時の処理を追加
            if (sender == chkExEventMode && chkExEventMode.Checked == true && chkExEventMode.Checked != isExEventModeBk)
            {
                // ロギング設定、イベント設定、章変換設定が入力済みであるかチェックする
                bool isSetLoggingConversionSetting =  Array.Exists(Data.Common.DataManager.GetInstance().SettingData.LoggingSettingDataArray, delegate(Data.Detail.LoggingSettingData loggingSettingData)
                {
                    // True if any of the slots holds an entry; a fully null array counts as not
                    // set.
                    return loggingSettingData != null;
                });
                bool isSetEventConversionSetting = Array.Exists(Data.Common.DataManager.GetInstance().SettingData.EventSettingDataArray, delegate(Data.Detail.EventSettingData eventSettingData)
                {
                    return eventSettingData != null;
                });
                bool isSetReportConversionSetting = Array.Exists(Data.Common.DataManager.GetInstance().SettingData.ReportSettingDataArray, delegate(Data.Detail.ReportSettingData reportSettingData)
                {
                    return reportSettingData != null;
                });

                //  通信文モード動作時のデータ変換にて使用しない制御局設定（設定内容タブ） が入力済みであるかチェックする
                bool isSetAccessCpu = Array.Exists(Data.Common.DataManager.GetInstance().SettingData.SystemSettingData.AccessCpuDataArray, delegate(Data.Detail.AccessCpuData accessCpuData)
                {
                    // Any non-null entry after index 0 counts as set. The entry at index 0 counts
                    // only when its label or comment flag is on. Example: [A(no flags), null, B]
                    // gives true because of B at index 1, while [A(no flags), null, null] gives
                    // false.
                    return accessCpuData != null &&
                        (Array.IndexOf(Data.Common.DataManager.GetInstance().SettingData.SystemSettingData.AccessCpuDataArray, accessCpuData) > 0 ||
                        accessCpuData.AccessCpuLabelRelationData.BLabel || accessCpuData.AccessCpuLabelRelationData.BComment);
                });
                //  共通局設定のメール通知情報 入力済みであるかチェックする
                Data.Detail.MailData mailData = Data.Common.DataManager.GetInstance().SettingData.SystemSettingData.MailData;
                // A freshly built MailData acts as the default; CompareMailData returns true when
                // the two are equal, so a negated result means the user changed mail settings.
                Data.Detail.MailData defaultMailData = new Data.Detail.MailData();  // 初期値の作成のために作成
                bool isMailNotification = !this.CompareMailData(mailData, defaultMailData);

                // 共通局設定の任意周期通信初期値 入力済みであるかチェックする
                // 初期値の作成のために作成
                Data.Detail.ScanData scanData = Data.Common.DataManager.GetInstance().SettingData.SystemSettingData.ScanData;
                Data.Detail.ScanData defaultScanData = new Data.Detail.ScanData();
                // Only ScanType is compared, so other ScanData members that differ from the
                // default do not trigger the prompt.
                bool isScanData = !(scanData.ScanType == defaultScanData.ScanType);

                // ロギング設定・イベント設定・章変換設定がどれかでも入力されている場合
                if (isSetLoggingConversionSetting || isSetEventConversionSetting || isSetReportConversionSetting ||
                    isSetAccessCpu || isMailNotification || isScanData)
                {
                    // Messageを作成
                    Ctrl.Common.CtrlError cError = new Ctrl.Common.CtrlError(
                        GuiIconIdType.Question, CLASS_CODE, 0, Properties.Resources.ExEventModeOnConfirmMessage);

                    // Messageを表示
                    DialogResult result = cError.ShowMessageBox();

                    // ユーザーが「OK」ボタンをクリック以外場合
                    if (result != DialogResult.OK)
                    {
                        // Declining restores the previous value. If that raises CheckedChanged
                        // again, Checked then equals the backup, so the nested call does nothing
                        // and nothing is cleared.
                        chkExEventMode.BoolValue = isExEventModeBk;
                        return;
                    }

                    // Fresh 64-slot arrays contain only nulls, so the Array.Exists checks above
                    // would return false afterwards.
                    Data.Common.DataManager.GetInstance().SettingData.LoggingSettingDataArray = new Data.Detail.LoggingSettingData[64];
                    Data.Common.DataManager.GetInstance().SettingData.EventSettingDataArray = new Data.Detail.EventSettingData[64];
                    Data.Common.DataManager.GetInstance().SettingData.ReportSettingDataArray = new Data.Detail.ReportSettingData[64];

                    //  通信文モード動作時のデータ変換にて使用しない制御局設定（設定内容タブ） を削除
                    //  a.制御局設定 ワードラベル／コメント変換設定
                    //  b.制御局設定 ワードラベル／コメント変換設定(ローカル)

                    //  [制御局設定]  ユニット番号 = 00 は[共通局設定]で設定するため、本ロジックでは 制御局01を読取る
                    Data.Detail.AccessCpuData wkAccessCpuData = Data.Common.DataManager.GetInstance().SettingData.SystemSettingData.AccessCpuDataArray[0];
                    // The index 0 entry is kept, but its label and comment settings are reset to
                    // defaults before it is placed in the new array.
                    wkAccessCpuData.AccessCpuLabelRelationData = new Data.Detail.AccessCpuLabelRelationData();
                    // A new array of the same length replaces the old one, so every slot except
                    // index 0 becomes null.
                    Data.Common.DataManager.GetInstance().SettingData.SystemSettingData.AccessCpuDataArray = new Data.Detail.AccessCpuData[Data.Common.DataManager.GetInstance().SettingData.SystemSettingData.AccessCpuDataArray.Length];
                    Data.Common.DataManager.GetInstance().SettingData.SystemSettingData.AccessCpuDataArray[0] = wkAccessCpuData;

                    //  共通局設定のメール通知情報
                    Data.Common.DataManager.GetInstance().SettingData.SystemSettingData.MailData =  new Data.Detail.MailData();
                    //  共通局設定の任意周期通信初期値
                    Data.Common.DataManager.GetInstance().SettingData.SystemSettingData.ScanData =  new Data.Detail.ScanData();
                }

                // The mode is written to the shared data at once, not only on LeaveForm, so the
                // tree panel and status bar redrawn next reflect it.
                Data.Common.DataManager.GetInstance().SettingData.SystemSettingData.OperationModeData = GetOperationModeDataFromScreen();

                // ツリーパネルを再描画
                AppManager.GetInstance().RedrawTreePanel();
                // ステータスバーを再描画
                AppManager.GetInstance().RedrawStatusBar();
                // The backup moves forward only after the change is accepted, so a second
                // identical event is ignored by the Checked != isExEventModeBk test.
                isExEventModeBk = chkExEventMode.BoolValue;
            }
            // CheckBox（『通信文モード動作時に通常通信文変換設定を行なう』が、
            // チェックされを外された時の処理を追加
            else if (sender == chkExEventMode && chkExEventMode.Checked == false && chkExEventMode.Checked != isExEventModeBk)
            {
                //  章変換設定・イベントメール通知情報の初期値以外が設定されているかチェック
                bool isSetCommonConversionSetting =  Array.Exists(Data.Common.DataManager.GetInstance().SettingData.ExEventSettingDataArray, delegate(Data.Detail.ExEventSettingData exEventSettingData)
                {
                    // Any non-null slot means settings exist that belong to the mode being
                    // switched off.
                    return exEventSettingData != null;
                });

                // With no such settings, the mode is turned off without a prompt.
                if(isSetCommonConversionSetting)
                {
                    // Messageを作成
                    Ctrl.Common.CtrlError cError = new Ctrl.Common.CtrlError(
                        GuiIconIdType.Question, CLASS_CODE, 0, Properties.Resources.ExEventModeOffConfirmMessage);

                    // Messageを表示
                    DialogResult result = cError.ShowMessageBox();

                    // ユーザーが「OK」ボタンをクリック以外場合
                    if (result != DialogResult.OK)
                    {
                        chkExEventMode.BoolValue = isExEventModeBk;
                        return;
                    }

                    // The array is replaced by a single null slot, which clears every entry while
                    // keeping a non-null array for the Array.Exists check.
                    Data.Common.DataManager.GetInstance().SettingData.ExEventSettingDataArray = new Data.Detail.ExEventSettingData[1];
                }
                // Runs whether or not a prompt was shown, so the stored mode always follows an
                // accepted uncheck.
                Data.Common.DataManager.GetInstance().SettingData.SystemSettingData.OperationModeData = GetOperationModeDataFromScreen();

                // ツリーパネルを再描画
                AppManager.GetInstance().RedrawTreePanel();
                // ステータスバーを再描画
                AppManager.GetInstance().RedrawStatusBar();
                isExEventModeBk = chkExEventMode.BoolValue;
            }
        }
        #endregion


        #region 転送設定情報の比較
        /// <summary>
        /// メール通知詳細情報の比較
        /// </summary>
        private bool CompareMailData(Data.Detail.MailData source, Data.Detail.MailData target)
        {
            // Returns false at the first differing field and true only when every compared field
            // matches.
            if (source.StrSmtpServerName != target.StrSmtpServerName)
            {
                return false;
            }
            if (source.ISmtpPortType != target.ISmtpPortType)
            {
                return false;
            }
            // The custom port number matters only when both sides use Other. Example: both
            // Standard with different ISmtpPortOther values still compare equal.
            if ((source.ISmtpPortType == Data.Common.SmtpPortType.Other)
                && (target.ISmtpPortType == Data.Common.SmtpPortType.Other)
                && (source.ISmtpPortOther != target.ISmtpPortOther))
            {
                return false;
            }
            if (source.StrMailAddress != target.StrMailAddress)
            {
                return false;
            }
            if (source.BAuthentication != target.BAuthentication)
            {
                return false;
            }
            // User name, password and type are compared only when authentication is on for both
            // sides; with it off, leftover credentials are ignored.
            if ((source.BAuthentication) && (target.BAuthentication))
            {
                if (source.AuthenticationType != target.AuthenticationType)
                {
                    return false;
                }
                if (source.StrUserName != target.StrUserName)
                {
                    return false;
                }
                if (source.StrPassword != target.StrPassword)
                {
                    return false;
                }
                // POP server and port are compared only when both sides use POP before SMTP.
                if ((source.AuthenticationType == Data.Common.AuthenticationType.PopBeforSmtp) &&
                    (target.AuthenticationType == Data.Common.AuthenticationType.PopBeforSmtp))
                {
                    if (source.StrPopServerName != target.StrPopServerName)
                    {
                        return false;
                    }
                    if (source.IPopPortType != target.IPopPortType)
                    {
                        return false;
                    }
                    if ((source.IPopPortType == Data.Common.PopPortType.Other) &&
                        (target.IPopPortType == Data.Common.PopPortType.Other) &&
                        (source.IPopPortOther != target.IPopPortOther))
                    {
                        return false;
                    }
                }
            }
            // The per-recipient entries are compared even when every field above matches.
            bool isEqual = CompareMailDetailDataArray(source.MailDetailDataArray, target.MailDetailDataArray);
            if (isEqual == false)
            {
                return false;
            }
            if (source.BResend != target.BResend)
            {
                return false;
            }
            // The resend buffer size matters only when resend is enabled on both sides.
            if ((source.BResend) && (target.BResend))
            {
                if (source.IResendBuffer != target.IResendBuffer)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// メール通知詳細情報配列の比較
        /// </summary>
        private bool CompareMailDetailDataArray(Data.Detail.MailDetailData[] source, Data.Detail.MailDetailData[] target)
        {
            // Only indexes 0 to 15 are checked. A slot matches when both sides are null, or when
            // both are non-null with the same group name and address. Example: null against an
            // entry with empty strings still counts as different.
            for(int index = 0; index < 16; index++)
            {
                if ((source[index] != null) || (target[index] != null))
                {
                    if ((source[index] == null) || (target[index] == null))
                    {
                        return false;
                    }
                    if (source[index].StrGroupName != target[index].StrGroupName)
                    {
                        return false;
                    }
                    if (source[index].StrMailAddress != target[index].StrMailAddress)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion //転送設定情報の比較
	}
}
