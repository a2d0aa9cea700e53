/*
 * Dialog for editing one entry of the account array held by the DataManager singleton; the entry
 * is chosen through AccountIndex before the form is shown. On load it opens a change session with
 * StartChange, copies the entry into the text boxes, radio buttons and folder check boxes, and
 * then clears the change flag. Edits to the inputs go through DataChanged, which marks the form as
 * changed and lets RedrawControls enable the folder check boxes only while read-write authority is
 * selected. On OK the closing handler validates the input, writes a new record back into the
 * array, checks for duplicate user names and commits. On Cancel it asks for confirmation if
 * anything changed and then rolls back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// アカウント設定フォームです。
    /// </summary>
    public class AccountForm : DialogForm
    {
        /// <summary>
        /// クラスコードです。
        /// </summary>
        private const ushort CLASS_CODE = 772;

        /// <summary>
        /// 不測の事態に備え、対象要素のインデックスを保持しておきます。
        /// </summary>
        private int _accountIndex = -1;

        /// <summary>
        /// デザイナが使用する変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Controls created by InitializeComponent. The four folder check boxes sit in grpFolder
        /// inside the authority group box, and RedrawControls enables them only while the
        /// read-write radio is checked.
        /// </summary>
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.GroupBox grdAuthorityType;
        private System.Windows.Forms.GroupBox grpFolder;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox chkReport;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox chkLogging;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoAuthorityTypeReadOnly;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoAuthorityTypeReadWrite;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoAuthorityTypeAdministrator;
        private System.Windows.Forms.Label lblPasswordConfirm;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblUserName;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomUserNameTextBox txtUserName;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomPasswordTextBox txtPassword;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomPasswordTextBox txtPasswordConfirm;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox chkEvent;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox chkRecipe;

        /// <summary>
        /// パスワードテキストボックスの設定が変更されている場合にTrueになります。
        /// </summary>
        bool isChanged = false;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合はTrue</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose call, not when the
            // runtime finalizes the form.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ で必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountForm));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.grdAuthorityType = new System.Windows.Forms.GroupBox();
            this.grpFolder = new System.Windows.Forms.GroupBox();
            this.chkRecipe = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.chkEvent = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.chkLogging = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.chkReport = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.rdoAuthorityTypeReadOnly = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoAuthorityTypeReadWrite = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoAuthorityTypeAdministrator = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.lblPasswordConfirm = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomUserNameTextBox();
            this.txtPassword = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomPasswordTextBox();
            this.txtPasswordConfirm = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomPasswordTextBox();
            this.grdAuthorityType.SuspendLayout();
            this.grpFolder.SuspendLayout();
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
            // grdAuthorityType
            // 
            this.grdAuthorityType.Controls.Add(this.grpFolder);
            this.grdAuthorityType.Controls.Add(this.rdoAuthorityTypeReadOnly);
            this.grdAuthorityType.Controls.Add(this.rdoAuthorityTypeReadWrite);
            this.grdAuthorityType.Controls.Add(this.rdoAuthorityTypeAdministrator);
            resources.ApplyResources(this.grdAuthorityType, "grdAuthorityType");
            this.grdAuthorityType.Name = "grdAuthorityType";
            this.grdAuthorityType.TabStop = false;
            // 
            // grpFolder
            // 
            this.grpFolder.Controls.Add(this.chkRecipe);
            this.grpFolder.Controls.Add(this.chkEvent);
            this.grpFolder.Controls.Add(this.chkLogging);
            this.grpFolder.Controls.Add(this.chkReport);
            resources.ApplyResources(this.grpFolder, "grpFolder");
            this.grpFolder.Name = "grpFolder";
            this.grpFolder.TabStop = false;
            // 
            // chkRecipe
            // 
            resources.ApplyResources(this.chkRecipe, "chkRecipe");
            this.chkRecipe.BoolValue = false;
            this.chkRecipe.Name = "chkRecipe";
            this.chkRecipe.UseVisualStyleBackColor = true;
            this.chkRecipe.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // chkEvent
            // 
            resources.ApplyResources(this.chkEvent, "chkEvent");
            this.chkEvent.BoolValue = false;
            this.chkEvent.Name = "chkEvent";
            this.chkEvent.UseVisualStyleBackColor = true;
            this.chkEvent.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // chkLogging
            // 
            resources.ApplyResources(this.chkLogging, "chkLogging");
            this.chkLogging.BoolValue = false;
            this.chkLogging.Name = "chkLogging";
            this.chkLogging.UseVisualStyleBackColor = true;
            this.chkLogging.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // chkReport
            // 
            resources.ApplyResources(this.chkReport, "chkReport");
            this.chkReport.BoolValue = false;
            this.chkReport.Name = "chkReport";
            this.chkReport.UseVisualStyleBackColor = true;
            this.chkReport.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoAuthorityTypeReadOnly
            // 
            resources.ApplyResources(this.rdoAuthorityTypeReadOnly, "rdoAuthorityTypeReadOnly");
            this.rdoAuthorityTypeReadOnly.BoolValue = false;
            this.rdoAuthorityTypeReadOnly.Name = "rdoAuthorityTypeReadOnly";
            this.rdoAuthorityTypeReadOnly.TabStop = true;
            this.rdoAuthorityTypeReadOnly.UseVisualStyleBackColor = true;
            this.rdoAuthorityTypeReadOnly.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoAuthorityTypeReadWrite
            // 
            resources.ApplyResources(this.rdoAuthorityTypeReadWrite, "rdoAuthorityTypeReadWrite");
            this.rdoAuthorityTypeReadWrite.BoolValue = false;
            this.rdoAuthorityTypeReadWrite.Name = "rdoAuthorityTypeReadWrite";
            this.rdoAuthorityTypeReadWrite.TabStop = true;
            this.rdoAuthorityTypeReadWrite.UseVisualStyleBackColor = true;
            this.rdoAuthorityTypeReadWrite.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoAuthorityTypeAdministrator
            // 
            resources.ApplyResources(this.rdoAuthorityTypeAdministrator, "rdoAuthorityTypeAdministrator");
            this.rdoAuthorityTypeAdministrator.BoolValue = false;
            this.rdoAuthorityTypeAdministrator.Name = "rdoAuthorityTypeAdministrator";
            this.rdoAuthorityTypeAdministrator.TabStop = true;
            this.rdoAuthorityTypeAdministrator.UseVisualStyleBackColor = true;
            this.rdoAuthorityTypeAdministrator.CheckedChanged += new System.EventHandler(this.DataChanged);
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
            // txtUserName
            // 
            resources.ApplyResources(this.txtUserName, "txtUserName");
            this.txtUserName.IsRequired = false;
            this.txtUserName.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.StringValue = "";
            this.txtUserName.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.IsRequired = false;
            this.txtPassword.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.StringValue = "";
            this.txtPassword.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtPasswordConfirm
            // 
            resources.ApplyResources(this.txtPasswordConfirm, "txtPasswordConfirm");
            this.txtPasswordConfirm.IsRequired = false;
            this.txtPasswordConfirm.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtPasswordConfirm.Name = "txtPasswordConfirm";
            this.txtPasswordConfirm.StringValue = "";
            this.txtPasswordConfirm.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // AccountForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.txtPasswordConfirm);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.grdAuthorityType);
            this.Controls.Add(this.lblPasswordConfirm);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblUserName);
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AccountForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.AccountForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AccountForm_FormClosing);
            this.grdAuthorityType.ResumeLayout(false);
            this.grdAuthorityType.PerformLayout();
            this.grpFolder.ResumeLayout(false);
            this.grpFolder.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public AccountForm()
		{
			// InitializeComponent must run first so the controls exist. The item names below
			// replace the placeholder resource set by the designer, and validation messages use
			// them to name each field.
			InitializeComponent();

            txtUserName.ItemName = Resources.AccountFormTxtUserNameItemName;
            txtPassword.ItemName = Resources.AccountFormTxtPasswordItemName;
            txtPasswordConfirm.ItemName = Resources.AccountFormTxtPasswordConfirmItemName;

            // Input is capped at 20 characters for the user name and 16 for passwords.
            // CheckRequired separately rejects a password shorter than 8 as measured by
            // AppUtil.GetTextBytesLength.
            txtUserName.MaxLength = 20;
            txtPassword.MaxLength = 16;
            txtPasswordConfirm.MaxLength = 16;
        }

        /// <summary>
        /// AccountFormが表示される時にイベントハンドラを実行します。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">デリゲート</param>
        private void AccountForm_Load(object sender, EventArgs e)
        {
            DataManager dm = DataManager.GetInstance();

            // The change session starts before the index check, so it is open even when loading
            // aborts. The closing handler later ends it with Commit or Rollback.
            dm.StartChange();

            #region アサート処理

            // -1 means AccountIndex was never set, and an index past the array end is also
            // rejected. In both cases an assert record is logged and the controls keep their
            // designer defaults.
            if (_accountIndex == -1 || _accountIndex >= dm.SettingData.SystemSettingData.AccountData.AccountDetailDataArray.Length)
            {
                DataManager.GetInstance().AddAssertInfo(new AssertInfo("AccountForm", "AccountForm_Load", "", "AccountIndex is Invalid"));
                return; 
            }

            #endregion

            AccountDetailData data = dm.SettingData.SystemSettingData.AccountData.AccountDetailDataArray[_accountIndex];
            // An empty slot is shown with the defaults of a fresh AccountDetailData instead of
            // failing.
            if (data == null)
            {
                data = new AccountDetailData();
            }
            // Assigning these values raises TextChanged and CheckedChanged, which run DataChanged
            // and set isChanged. That is why the flag is cleared at the end of this method.
            txtUserName.StringValue = data.StrUserName;
            txtPassword.StringValue = data.StrPassword;
            txtPasswordConfirm.StringValue = data.StrPassword;
            // Each radio compares against a different value, so at most one is checked. For any
            // other AuthorityType none is checked, and the folder boxes end up disabled.
            rdoAuthorityTypeAdministrator.BoolValue = (data.AuthorityType == AuthorityType.Administrator );
            rdoAuthorityTypeReadWrite.BoolValue = (data.AuthorityType == AuthorityType.ReadWrite);
            rdoAuthorityTypeReadOnly.BoolValue = (data.AuthorityType == AuthorityType.ReadOnly);
            chkReport.BoolValue = data.BReport;
            chkLogging.BoolValue = data.BLogging;
            chkEvent.BoolValue = data.BEvent;
            chkRecipe.BoolValue = data.BRecipe;

            // A null sender makes the folder boxes follow the loaded authority even if no radio
            // event fired, for example when every radio stayed false.
            RedrawControls(null);

            isChanged = false;
        }

        /// <summary>
        /// フォームのクローズ時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">デリゲート</param>
        private void AccountForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            AppError tran_e;
            DataManager dm;
            AccountDetailData accountDetailData;

            // sender is the form itself because the handler is attached to its own FormClosing
            // event. DialogResult comes from btnOk or btnCancel.
            Form form = (Form)sender;

            // OKの場合
            if (form.DialogResult == DialogResult.OK)
            {
                //必須チェック
                if (!CheckRequired())
                {
                    // Cancelling the close keeps the dialog open for correction; CheckRequired has
                    // already shown its messages.
                    e.Cancel = true;
                    return;
                }

                //パスワード一致チェック
                if (txtPassword.Text != txtPasswordConfirm.Text)
                {
                    // The raw Text of both boxes is compared case-sensitively, so "abcdefgh" and
                    // "abcdefgH" differ and the dialog stays open.
                    tran_e = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Resources.ConfirmedPasswordDifferentErrorMessage);
                    tran_e.ShowMessageBox();
                    e.Cancel = true;
                    return;
                }

				dm = DataManager.GetInstance();

				// A fresh record is built instead of editing the stored one, so only the fields
				// assigned below carry over.
				accountDetailData = new AccountDetailData();

                accountDetailData.StrUserName = txtUserName.StringValue;
                accountDetailData.StrPassword = txtPassword.StringValue;
				// The three checks run in order, so the last checked radio wins. If none is
				// checked, AuthorityType keeps the default of AccountDetailData.
				if (rdoAuthorityTypeAdministrator.BoolValue)
                {
                    accountDetailData.AuthorityType = AuthorityType.Administrator;
                }
                if (rdoAuthorityTypeReadWrite.BoolValue)
                {
                    accountDetailData.AuthorityType = AuthorityType.ReadWrite;
                }
                if (rdoAuthorityTypeReadOnly.BoolValue)
                {
                    accountDetailData.AuthorityType = AuthorityType.ReadOnly;
                }
                // Folder flags are saved as they stand even while their boxes are disabled, so a
                // read-only or administrator account keeps the folder values last shown.
                accountDetailData.BReport = chkReport.BoolValue;
                accountDetailData.BLogging = chkLogging.BoolValue;
                accountDetailData.BEvent = chkEvent.BoolValue;
                accountDetailData.BRecipe = chkRecipe.BoolValue;

                // The record is stored before the duplicate check because
                // CheckAccountUserNameDuplicate takes no account argument, so the new user name
                // must already be in place to be compared.
                dm.SettingData.SystemSettingData.AccountData.AccountDetailDataArray[_accountIndex] = accountDetailData;

                //整合性あるかのチェック
                if (!CheckConsistency())
                {
                    // On a duplicate the edited record stays in the array, but nothing is
                    // committed. The session stays open for another attempt, or for Rollback on
                    // Cancel.
                    e.Cancel = true;
                    return;
                }

                // データ一貫性チェック以外のチェック処理は先で実施しているためそれ以降のチェックは行わなくて良い
                try
                {
                    // Commit is reached only after every check has passed. If it throws
                    // AppException, the error is shown and the dialog stays open.
                    dm.Commit();
                }
                catch (AppException ex)
                {
                    ex.ShowMessageBox(CLASS_CODE, 0);
                    e.Cancel = true;
                    return;
                }
			}

            // キャンセルかつ変更がある場合、Rollback
            else if (form.DialogResult == DialogResult.Cancel)
            {
                // Confirmation is asked only when isChanged is set. If the user declines, the
                // dialog stays open and the session stays uncommitted.
                if (isChanged)
                {
                    CtrlError cancelError = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Resources.DialogCancelConfirmMessage);
                    if (cancelError.ShowMessageBox() != DialogResult.OK)
                    {
                        e.Cancel = true;
                        return;
                    }
                }

                dm = DataManager.GetInstance();
                // Rollback also runs when nothing changed, which ends the session opened in
                // AccountForm_Load. A close with any result other than OK or Cancel reaches
                // neither branch.
                dm.Rollback();
            }
        }

        /// <summary>
        /// フォーム全体の必須入力チェックを実行します。
        /// </summary>
        /// <returns>必須入力チェック結果(OKならTrue)</returns>
        private bool CheckRequired()
        {
            // Required and length errors are collected first and shown together in one message
            // box.
            List<AppError> l_error = new List<AppError>();

            //ユーザ名
            if (txtUserName.Enabled == true && string.IsNullOrEmpty(txtUserName.Text))
            {
                // Disabled boxes are skipped, so a disabled field is never required.
                l_error.Add(new DataRequiredError(CLASS_CODE, 0, txtUserName.ItemName));
            }
            //パスワード
            if (txtPassword.Enabled == true && string.IsNullOrEmpty(txtPassword.Text))
            {
                l_error.Add(new DataRequiredError(CLASS_CODE, 0, txtPassword.ItemName));
            }
            //パスワード(確認用)
            if (txtPasswordConfirm.Enabled == true && string.IsNullOrEmpty(txtPasswordConfirm.Text))
            {
                l_error.Add(new DataRequiredError(CLASS_CODE, 0, txtPasswordConfirm.ItemName));
            }
            //パスワード
            if (txtPassword.Enabled == true && !string.IsNullOrEmpty(txtPassword.Text) && AppUtil.GetTextBytesLength(txtPassword.Text) < 8)
            {
                // An empty box already got a required error and is excluded here, so each box
                // reports at most one of the two. For example, a byte length of 5 is below 8 and
                // yields TextMinLengthError.
                l_error.Add(new TextMinLengthError(CLASS_CODE, 0, txtPassword.ItemName, 8));
            }
            //パスワード(確認用)
            if (txtPasswordConfirm.Enabled == true && !string.IsNullOrEmpty(txtPasswordConfirm.Text) && AppUtil.GetTextBytesLength(txtPasswordConfirm.Text) < 8)
            {
                l_error.Add(new TextMinLengthError(CLASS_CODE, 0, txtPasswordConfirm.ItemName, 8));
            }

            AppCheckResult result = new AppCheckResult(l_error);
            // The folder rule below is checked only after the field errors are clear.
            if (result.IsError)
            {
                result.ShowMessageBox(CLASS_CODE, 0);
                return false;
            }
            // A read-write account with no folder ticked is offered a switch to read-only. OK
            // changes the radio and passes the check; Cancel returns false and keeps the dialog
            // open.
            if (rdoAuthorityTypeReadWrite.Checked && 
                !(chkReport.Checked || chkLogging.Checked || chkEvent.Checked || chkRecipe.Checked))
            {
                // フォルダが一つも選択されていない場合、読み取り専用に変更するか確認する
                CtrlError ctrlError = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Resources.AccountDetailDataFolderRequiredConfirmMessage);
                DialogResult result2 = ctrlError.ShowMessageBox(MessageBoxButtons.OKCancel);
                if (result2 == DialogResult.OK)
                {
                    // Checking this radio unchecks the read-write radio in the same group, so
                    // DataChanged disables the folder boxes and the closing handler then saves
                    // ReadOnly.
                    rdoAuthorityTypeReadOnly.Checked = true;
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// フォーム全体の整合性チェックを実施します。
        /// </summary>
        /// <returns>整合性チェック結果(OKならTrue)</returns>
        private bool CheckConsistency()
        {
            AppCheckResult result;
            List<AppError> l_eror = new List<AppError>();

            DataManager dm = DataManager.GetInstance();

            //アカウント名重複チェック
            result = DataManager.CheckAccountUserNameDuplicate();
            // Errors from the duplicate check are gathered and rewrapped so that they are shown
            // the same way as in CheckRequired.
            if (result.IsError)
            {
                l_eror.AddRange(result.ErrorList);
            }

            result = new AppCheckResult(l_eror);
            if (result.IsError)
            {
                result.ShowMessageBox(CLASS_CODE, 0);
                return false;
            }

            return true;
        }

        /// <summary>
        /// データ変更時の処理を行います。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">デリゲート</param>
        private void DataChanged(object sender, EventArgs e)
        {
            // RedrawControls also sets isChanged, so every event routed here marks the form as
            // changed.
            RedrawControls(sender);

            // 値が変更された
            this.isChanged = true;
        }

        /// <summary>
        /// 再描画を行います。
        /// </summary>
        /// <param name="sender"></param>
        private void RedrawControls(object sender)
        {
            // Only the read-write radio or a null sender from loading affects the folder boxes.
            // When another radio is chosen, the read-write radio raises CheckedChanged as it is
            // unchecked, so the boxes are disabled then too.
            if (sender == rdoAuthorityTypeReadWrite || sender == null)
            {
                if (rdoAuthorityTypeReadWrite.Checked)
                {
                    chkReport.Enabled = true;
                    chkLogging.Enabled = true;
                    chkEvent.Enabled = true;
                    chkRecipe.Enabled = true;
                }
                else
                {
                    chkReport.Enabled = false;
                    chkLogging.Enabled = false;
                    chkEvent.Enabled = false;
                    chkRecipe.Enabled = false;
                }
            }

            // 値が変更された
            this.isChanged = true;
        }

        /// <summary>
        /// 対象要素のインデックスを設定します：
        /// 不測の事態に備え、対象要素のインデックスを保持しておきます。
        /// </summary>
        public int AccountIndex
        {
            // Must be set before the form is shown because AccountForm_Load reads it. There is no
            // getter, and the value is used unchanged as the array index when saving.
            set { _accountIndex = value; }
        }
    }
}
