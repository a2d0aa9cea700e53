namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    partial class ExAccountForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExAccountForm));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.grdAuthorityType = new System.Windows.Forms.GroupBox();
            this.grpFolder = new System.Windows.Forms.GroupBox();
            this.chkExEvent = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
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
            this.grpFolder.Controls.Add(this.chkExEvent);
            this.grpFolder.Controls.Add(this.chkRecipe);
            this.grpFolder.Controls.Add(this.chkEvent);
            this.grpFolder.Controls.Add(this.chkLogging);
            this.grpFolder.Controls.Add(this.chkReport);
            resources.ApplyResources(this.grpFolder, "grpFolder");
            this.grpFolder.Name = "grpFolder";
            this.grpFolder.TabStop = false;
            // 
            // chkExEvent
            // 
            resources.ApplyResources(this.chkExEvent, "chkExEvent");
            this.chkExEvent.BoolValue = false;
            this.chkExEvent.Name = "chkExEvent";
            this.chkExEvent.UseVisualStyleBackColor = true;
            this.chkExEvent.CheckedChanged += new System.EventHandler(this.DataChanged);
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
            this.txtUserName.ItemName = GalleRex.QD81DL96.HSDLUtil.Properties.Resources.WeekTypeNoneText;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.StringValue = "";
            this.txtUserName.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.IsRequired = false;
            this.txtPassword.ItemName = GalleRex.QD81DL96.HSDLUtil.Properties.Resources.WeekTypeNoneText;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.StringValue = "";
            this.txtPassword.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtPasswordConfirm
            // 
            resources.ApplyResources(this.txtPasswordConfirm, "txtPasswordConfirm");
            this.txtPasswordConfirm.IsRequired = false;
            this.txtPasswordConfirm.ItemName = GalleRex.QD81DL96.HSDLUtil.Properties.Resources.WeekTypeNoneText;
            this.txtPasswordConfirm.Name = "txtPasswordConfirm";
            this.txtPasswordConfirm.StringValue = "";
            this.txtPasswordConfirm.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // ExAccountForm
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
            this.Name = "ExAccountForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ExAccountForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExAccountForm_FormClosing);
            this.grdAuthorityType.ResumeLayout(false);
            this.grdAuthorityType.PerformLayout();
            this.grpFolder.ResumeLayout(false);
            this.grpFolder.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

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
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox chkExEvent;
    }
}
