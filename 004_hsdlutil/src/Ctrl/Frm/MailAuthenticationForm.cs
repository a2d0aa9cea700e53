/*
 * Edits the mail authentication settings held in the shared DataManager through a modal dialog. On
 * load it calls StartChange, copies MailData into the controls and sets their enabled states.
 * Every input control's change event goes to DataChanged, which recomputes dependent enabled
 * states and marks the form dirty. Closing with OK checks the required fields and the password
 * match, writes the controls back to MailData and commits. Closing with Cancel asks for
 * confirmation if anything was edited and then rolls back. Any failed step sets Cancel so the
 * dialog stays open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// メール認証設定フォームクラス
    /// </summary>
    public class MailAuthenticationForm : DialogForm
    {
        #region 定数
        /// <summary>クラスコード:768</summary>
        private const UInt16 CLASS_CODE = 0x0300;
        #endregion

        #region メンバー変数
        /// <summary>
        /// 変更フラグ<br/>
        /// true:変更されている<br/>
        /// false:変更されていない<br/>
        /// </summary>
        private Boolean isChanged;
        #endregion

        #region Dispose
        /// <summary>
        /// リソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(Boolean disposing)
        {
            // The custom radio buttons and the check box were created with this container, so they
            // are disposed here; only on the disposing path, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblMailAuthenticationTitle;
        private System.Windows.Forms.GroupBox grpPopPort;
        private System.Windows.Forms.Label lblPopPortOtherRange;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoPopPortTypeOther;
        /// <summary>
        /// InitializeComponent limits this box to 1–65535 and marks it required.
        /// </summary>
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox txtPopPortOther;
        private System.Windows.Forms.Label lblPopPortNormal;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoPopPortTypeNormal;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomPasswordTextBox txtPasswordConfirm;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomPasswordTextBox txtPassword;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomUserNameTextBox txtUserName;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox txtPopServerName;
        private System.Windows.Forms.Label lblPopServerName;
        private System.Windows.Forms.Label lblPasswordConfirm;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblUserName;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoAuthenticationTypePopBeforeSmtp;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoAuthenticationTypeSmtpAuth;
        private System.Windows.Forms.Label lblAuthenticationType;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox chkMailAuthentication;

        /// <summary>
        /// Method support for Designer. Must not edit.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MailAuthenticationForm));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblMailAuthenticationTitle = new System.Windows.Forms.Label();
            this.grpPopPort = new System.Windows.Forms.GroupBox();
            this.lblPopPortOtherRange = new System.Windows.Forms.Label();
            this.rdoPopPortTypeOther = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.txtPopPortOther = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
            this.lblPopPortNormal = new System.Windows.Forms.Label();
            this.rdoPopPortTypeNormal = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.txtPasswordConfirm = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomPasswordTextBox();
            this.txtPassword = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomPasswordTextBox();
            this.txtUserName = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomUserNameTextBox();
            this.txtPopServerName = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.lblPopServerName = new System.Windows.Forms.Label();
            this.lblPasswordConfirm = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.rdoAuthenticationTypePopBeforeSmtp = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoAuthenticationTypeSmtpAuth = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.lblAuthenticationType = new System.Windows.Forms.Label();
            this.chkMailAuthentication = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.grpPopPort.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // lblMailAuthenticationTitle
            // 
            resources.ApplyResources(this.lblMailAuthenticationTitle, "lblMailAuthenticationTitle");
            this.lblMailAuthenticationTitle.Name = "lblMailAuthenticationTitle";
            // 
            // grpPopPort
            // 
            this.grpPopPort.Controls.Add(this.lblPopPortOtherRange);
            this.grpPopPort.Controls.Add(this.rdoPopPortTypeOther);
            this.grpPopPort.Controls.Add(this.txtPopPortOther);
            this.grpPopPort.Controls.Add(this.lblPopPortNormal);
            this.grpPopPort.Controls.Add(this.rdoPopPortTypeNormal);
            resources.ApplyResources(this.grpPopPort, "grpPopPort");
            this.grpPopPort.Name = "grpPopPort";
            this.grpPopPort.TabStop = false;
            // 
            // lblPopPortOtherRange
            // 
            resources.ApplyResources(this.lblPopPortOtherRange, "lblPopPortOtherRange");
            this.lblPopPortOtherRange.Name = "lblPopPortOtherRange";
            // 
            // rdoPopPortTypeOther
            // 
            resources.ApplyResources(this.rdoPopPortTypeOther, "rdoPopPortTypeOther");
            this.rdoPopPortTypeOther.BoolValue = false;
            this.rdoPopPortTypeOther.Name = "rdoPopPortTypeOther";
            this.rdoPopPortTypeOther.TabStop = true;
            this.rdoPopPortTypeOther.UseVisualStyleBackColor = true;
            this.rdoPopPortTypeOther.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtPopPortOther
            // 
            resources.ApplyResources(this.txtPopPortOther, "txtPopPortOther");
            this.txtPopPortOther.IntValue = 0;
            this.txtPopPortOther.IsRequired = true;
            this.txtPopPortOther.ItemName = null;
            this.txtPopPortOther.Max = 65535;
            this.txtPopPortOther.Min = 1;
            this.txtPopPortOther.Name = "txtPopPortOther";
            this.txtPopPortOther.StringValue = "";
            this.txtPopPortOther.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblPopPortNormal
            // 
            resources.ApplyResources(this.lblPopPortNormal, "lblPopPortNormal");
            this.lblPopPortNormal.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblPopPortNormal.Name = "lblPopPortNormal";
            // 
            // rdoPopPortTypeNormal
            // 
            resources.ApplyResources(this.rdoPopPortTypeNormal, "rdoPopPortTypeNormal");
            this.rdoPopPortTypeNormal.BoolValue = false;
            this.rdoPopPortTypeNormal.Name = "rdoPopPortTypeNormal";
            this.rdoPopPortTypeNormal.UseVisualStyleBackColor = true;
            this.rdoPopPortTypeNormal.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtPasswordConfirm
            // 
            resources.ApplyResources(this.txtPasswordConfirm, "txtPasswordConfirm");
            this.txtPasswordConfirm.IsRequired = false;
            this.txtPasswordConfirm.ItemName = null;
            this.txtPasswordConfirm.Name = "txtPasswordConfirm";
            this.txtPasswordConfirm.StringValue = "";
            this.txtPasswordConfirm.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.IsRequired = false;
            this.txtPassword.ItemName = null;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.StringValue = "";
            this.txtPassword.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtUserName
            // 
            resources.ApplyResources(this.txtUserName, "txtUserName");
            this.txtUserName.IsRequired = false;
            this.txtUserName.ItemName = null;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.StringValue = "";
            this.txtUserName.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtPopServerName
            // 
            resources.ApplyResources(this.txtPopServerName, "txtPopServerName");
            this.txtPopServerName.IsRequired = false;
            this.txtPopServerName.ItemName = null;
            this.txtPopServerName.Name = "txtPopServerName";
            this.txtPopServerName.StringValue = "";
            this.txtPopServerName.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblPopServerName
            // 
            resources.ApplyResources(this.lblPopServerName, "lblPopServerName");
            this.lblPopServerName.Name = "lblPopServerName";
            // 
            // lblPasswordConfirm
            // 
            resources.ApplyResources(this.lblPasswordConfirm, "lblPasswordConfirm");
            this.lblPasswordConfirm.Name = "lblPasswordConfirm";
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
            // 
            // lblUserName
            // 
            resources.ApplyResources(this.lblUserName, "lblUserName");
            this.lblUserName.Name = "lblUserName";
            // 
            // rdoAuthenticationTypePopBeforeSmtp
            // 
            resources.ApplyResources(this.rdoAuthenticationTypePopBeforeSmtp, "rdoAuthenticationTypePopBeforeSmtp");
            this.rdoAuthenticationTypePopBeforeSmtp.BoolValue = false;
            this.rdoAuthenticationTypePopBeforeSmtp.Name = "rdoAuthenticationTypePopBeforeSmtp";
            this.rdoAuthenticationTypePopBeforeSmtp.TabStop = true;
            this.rdoAuthenticationTypePopBeforeSmtp.UseVisualStyleBackColor = true;
            this.rdoAuthenticationTypePopBeforeSmtp.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoAuthenticationTypeSmtpAuth
            // 
            resources.ApplyResources(this.rdoAuthenticationTypeSmtpAuth, "rdoAuthenticationTypeSmtpAuth");
            this.rdoAuthenticationTypeSmtpAuth.BoolValue = false;
            this.rdoAuthenticationTypeSmtpAuth.Name = "rdoAuthenticationTypeSmtpAuth";
            this.rdoAuthenticationTypeSmtpAuth.UseVisualStyleBackColor = true;
            this.rdoAuthenticationTypeSmtpAuth.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblAuthenticationType
            // 
            resources.ApplyResources(this.lblAuthenticationType, "lblAuthenticationType");
            this.lblAuthenticationType.Name = "lblAuthenticationType";
            // 
            // chkMailAuthentication
            // 
            resources.ApplyResources(this.chkMailAuthentication, "chkMailAuthentication");
            this.chkMailAuthentication.BoolValue = false;
            this.chkMailAuthentication.Name = "chkMailAuthentication";
            this.chkMailAuthentication.UseVisualStyleBackColor = true;
            this.chkMailAuthentication.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // MailAuthenticationForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.chkMailAuthentication);
            this.Controls.Add(this.grpPopPort);
            this.Controls.Add(this.txtPasswordConfirm);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.txtPopServerName);
            this.Controls.Add(this.lblPopServerName);
            this.Controls.Add(this.lblPasswordConfirm);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.rdoAuthenticationTypePopBeforeSmtp);
            this.Controls.Add(this.rdoAuthenticationTypeSmtpAuth);
            this.Controls.Add(this.lblAuthenticationType);
            this.Controls.Add(this.lblMailAuthenticationTitle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MailAuthenticationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.MailAuthenticationForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MailAuthenticationForm_FormClosing);
            this.grpPopPort.ResumeLayout(false);
            this.grpPopPort.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MailAuthenticationForm()
        {
            // Must run first, because every control field is null until InitializeComponent
            // creates it.
            InitializeComponent();
            // The designer leaves ItemName null; the resource names set here are the field names
            // CheckRequired puts into its error messages.
            txtPopPortOther.ItemName = Properties.Resources.SystemMailControlTxtPopPortOtherItemName;
            txtPasswordConfirm.ItemName = Properties.Resources.SystemMailControlTxtPasswordConfirmItemName;
            txtPassword.ItemName = Properties.Resources.SystemMailControlTxtPasswordItemName;
            txtUserName.ItemName = Properties.Resources.SystemMailControlTxtUserNameItemName;
            txtPopServerName.ItemName = Properties.Resources.SystemMailControlTxtPopServerNameItemName;
            // Length limits: user name 32, password and confirmation 16, POP server name 64
            // characters.
            txtUserName.MaxLength = 32;
            txtPassword.MaxLength = 16;
            txtPasswordConfirm.MaxLength = 16;
            txtPopServerName.MaxLength = 64;
        }
        #endregion

        #region イベント処理
        /// <summary>
        /// Loadイベント
        /// </summary>
        /// <param name="sender">イベント送信元の object</param>
        /// <param name="e">イベントデータを格納しているEventArgs</param>
        private void MailAuthenticationForm_Load(object sender, EventArgs e)
        {
            // StartChange runs before any data is read, and each closing path then ends on this
            // same instance with either Commit (OK) or Rollback (Cancel).
            DataManager dataManager = DataManager.GetInstance();
            dataManager.StartChange();

            MailData mailData = dataManager.SettingData.SystemSettingData.MailData;

            chkMailAuthentication.BoolValue = mailData.BAuthentication;
            // Each radio is set from a comparison, so a stored type that matches neither value
            // leaves both radios unchecked.
            rdoAuthenticationTypeSmtpAuth.BoolValue = (mailData.AuthenticationType == AuthenticationType.SmtpAuth);
            rdoAuthenticationTypePopBeforeSmtp.BoolValue = (mailData.AuthenticationType == AuthenticationType.PopBeforSmtp);
            txtUserName.StringValue = mailData.StrUserName;
            txtPassword.StringValue = mailData.StrPassword;
            // The confirmation box gets the stored password, so an untouched dialog passes the
            // match check at close.
            txtPasswordConfirm.StringValue = mailData.StrPassword;
            txtPopServerName.StringValue = mailData.StrPopServerName;
            rdoPopPortTypeNormal.BoolValue = (mailData.IPopPortType == PopPortType.Normal);
            rdoPopPortTypeOther.BoolValue = (mailData.IPopPortType == PopPortType.Other);
            txtPopPortOther.IntValue = mailData.IPopPortOther;

            // A null sender makes RedrawControls recompute every enabled state from the loaded
            // values.
            this.RedrawControls(null);

            // Cleared last, so change events raised while the controls were filled above do not
            // count as user edits.
            this.isChanged = false;
        }

        /// <summary>
        /// FormClosingイベント
        /// </summary>
        /// <param name="sender">イベント送信元の object</param>
        /// <param name="e">イベントデータを格納しているFormClosingEventArgs</param>
        private void MailAuthenticationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The buttons' DialogResult properties supply OK or Cancel; any other result matches
            // neither branch and gets no commit or rollback.
            if (((Form)sender).DialogResult == DialogResult.OK)
            {
                // 必須入力チェック
                if (!CheckRequired())
                {
                    // Cancelling the close keeps the dialog open so the user can fill in the
                    // missing fields.
                    e.Cancel = true;
                    return;
                }

                // 一致確認（パスワードと確認用パスワード）
                if (this.txtPassword.Text != this.txtPasswordConfirm.Text)
                {
                    AppError err;
                    err = new CtrlError(
                        GuiIconIdType.Information,
                        CLASS_CODE,
                        0x0000,
                        Properties.Resources.ConfirmedPasswordDifferentErrorMessage);
                    err.ShowMessageBox();

                    e.Cancel = true;
                    return;
                }

                // 入力画面データをデータ層に反映
                DataManager dataManager = DataManager.GetInstance();
                MailData mailData = dataManager.SettingData.SystemSettingData.MailData;
                mailData.BAuthentication = chkMailAuthentication.BoolValue;
                // If neither radio is checked, AuthenticationType keeps its earlier value; the
                // port type below works the same way.
                if (rdoAuthenticationTypeSmtpAuth.BoolValue)
                {
                    mailData.AuthenticationType = AuthenticationType.SmtpAuth;
                }
                if (rdoAuthenticationTypePopBeforeSmtp.BoolValue)
                {
                    mailData.AuthenticationType = AuthenticationType.PopBeforSmtp;
                }
                // Values from disabled controls are written too. For example, the POP server name
                // is stored even when SMTP-AUTH is selected.
                mailData.StrUserName = txtUserName.StringValue;
                mailData.StrPassword = txtPassword.StringValue;
                mailData.StrPopServerName = txtPopServerName.StringValue;
                if (rdoPopPortTypeNormal.BoolValue)
                {
                    mailData.IPopPortType = PopPortType.Normal;
                }
                if (rdoPopPortTypeOther.BoolValue)
                {
                    mailData.IPopPortType = PopPortType.Other;
                }
                // The custom port is written whatever port type is chosen.
                mailData.IPopPortOther = txtPopPortOther.IntValue;

                dataManager.SettingData.SystemSettingData.MailData = mailData;

                // 相関チェック
                if (!CheckConsistency())
                {
                    e.Cancel = true;
                    return;
                }

                // コミット
                try
                {
                    dataManager.Commit();
                }
                catch (AppException ae)
                {
                	// The failure is shown with this form's class code, and the dialog stays open
                	// without closing.
                	ae.ShowMessageBox(CLASS_CODE,0);
                    e.Cancel = true;
                    return;
                }

            }
            else if (((Form)sender).DialogResult == DialogResult.Cancel)
            {
                // True once any input raised a change event after Load finished.
                if (this.isChanged)
                {
                    // データ層に変更あり状態で変更破棄の問い合わせ
                    CtrlError err = new CtrlError(
                        GuiIconIdType.Question,
                        CLASS_CODE,
                        0x0000,
                        Properties.Resources.DialogCancelConfirmMessage);
                    // Any answer other than OK cancels the close, which leaves the dialog open
                    // with the edits kept.
                    if (err.ShowMessageBox() != DialogResult.OK)
                    {
                        // 問い合わせでキャンセル
                        e.Cancel = true;
                        return;
                    }
                }
                // 「はい」あるいは変更なし
                DataManager dataManager = DataManager.GetInstance();
                // Reached when the user confirms or nothing was edited. It ends the change started
                // in Load.
                dataManager.Rollback();
            }
        }

        /// <summary>
        /// データ変更イベント
        /// </summary>
        /// <param name="sender">イベント送信元の object</param>
        /// <param name="e">イベントデータを格納しているEventArgs</param>
        private void DataChanged(Object sender, EventArgs e)
        {
            // The sender is passed so that only the controls depending on it are recalculated
            // before the form is marked dirty.
            this.RedrawControls(sender);
            this.isChanged = true;
        }
        #endregion

        #region 制御
        /// <summary>
        /// 必須入力チェック
        /// </summary>
        /// <returns>true：エラーでない
        /// false：エラー</returns>
        private Boolean CheckRequired()
        {
            // All missing fields are collected, so one message reports every problem instead of
            // only the first.
            List<AppError> errors = new List<AppError>();

            // Only enabled boxes are required. With authentication unchecked, the user name and
            // both password boxes are disabled and may be left empty.
            if (txtUserName.Enabled && String.IsNullOrEmpty(txtUserName.Text))
            {
                errors.Add(new DataRequiredError(CLASS_CODE, 0x0000, txtUserName.ItemName));
            }
            if (txtPassword.Enabled && String.IsNullOrEmpty(txtPassword.Text))
            {
                errors.Add(new DataRequiredError(CLASS_CODE, 0x0000, txtPassword.ItemName));
            }
            if (txtPasswordConfirm.Enabled && String.IsNullOrEmpty(txtPasswordConfirm.Text))
            {
                errors.Add(new DataRequiredError(CLASS_CODE, 0x0000, txtPasswordConfirm.ItemName));
            }
            if (txtPopServerName.Enabled && String.IsNullOrEmpty(txtPopServerName.Text))
            {
                errors.Add(new DataRequiredError(CLASS_CODE, 0x0000, txtPopServerName.ItemName));
            }

            AppCheckResult result = new AppCheckResult(errors);
            if (result.IsError)
            {
                result.ShowMessageBox(CLASS_CODE, 0x0000);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 相関チェック
        /// </summary>
        /// <returns>true：エラーでない
        /// false：エラー</returns>
        private Boolean CheckConsistency()
        {
            // 相関チェックは特にない
            return true;
        }

        /// <summary>
        /// コントロール状態の再描画
        /// </summary>
        /// <param name="sender">イベント送信元の object。<br/>
        /// nullが指定された場合は他の項目に依存せず、すべて描画する。</param>
        private void RedrawControls(Object sender)
        {
            // メール認証       ：活性制御
            if (sender == null)
            {
                // A null sender starts the cascade at the top. The check box branch recurses into
                // the POP-before-SMTP radio, which recurses into the Other port radio.
                RedrawControls(chkMailAuthentication);
            }

            // メール認証       ：活性制御
            if (sender == chkMailAuthentication)
            {
                // The user name, both passwords and both authentication-type radios follow only
                // this check box.
                if (chkMailAuthentication.Checked)
                {
                    rdoAuthenticationTypeSmtpAuth.Enabled = true;
                    rdoAuthenticationTypePopBeforeSmtp.Enabled = true;
                    txtUserName.Enabled = true;
                    txtPassword.Enabled = true;
                    txtPasswordConfirm.Enabled = true;
                }
                else
                {
                    rdoAuthenticationTypeSmtpAuth.Enabled = false;
                    rdoAuthenticationTypePopBeforeSmtp.Enabled = false;
                    txtUserName.Enabled = false;
                    txtPassword.Enabled = false;
                    txtPasswordConfirm.Enabled = false;
                }
                // Passed on so the POP server and port controls are recomputed whenever
                // authentication is toggled.
                RedrawControls(rdoAuthenticationTypePopBeforeSmtp);
            }

            // POP-before-SMTP  ：活性制御
            if (sender == rdoAuthenticationTypePopBeforeSmtp)
            {
                // Based on this radio's Checked state alone, not on whether it is currently
                // enabled.
                if (rdoAuthenticationTypePopBeforeSmtp.Checked)
                {
                    txtPopServerName.Enabled = true;
                    rdoPopPortTypeNormal.Enabled = true;
                    rdoPopPortTypeOther.Enabled = true;
                }
                else
                {
                    txtPopServerName.Enabled = false;
                    rdoPopPortTypeNormal.Enabled = false;
                    rdoPopPortTypeOther.Enabled = false;
                }
                RedrawControls(rdoPopPortTypeOther);
            }
            // Text boxes and the SMTP-AUTH and Normal radios match no branch, so their events
            // change no enabled state.
            if (sender == rdoPopPortTypeOther)
            {
                // The custom port box is editable only while the Other port type is checked.
                if (rdoPopPortTypeOther.Checked)
                {
                    txtPopPortOther.Enabled = true;
                }
                else
                {
                    txtPopPortOther.Enabled = false;
                }
            }
        }
        #endregion
    }
}
