using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Properties;
namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    partial class TransferForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransferForm));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblLoggingTransferTitle = new System.Windows.Forms.Label();
            this.grpMailSend = new System.Windows.Forms.GroupBox();
            this.txtMailContent = new CustomCharTextBox();
            this.btnMailContent = new System.Windows.Forms.Button();
            this.lblMail = new System.Windows.Forms.Label();
            this.btnMail = new System.Windows.Forms.Button();
            this.cmbMailDetailData3 = new CustomComboBox(this.components);
            this.lblMailDetailData3 = new System.Windows.Forms.Label();
            this.cmbMailDetailData2 = new CustomComboBox(this.components);
            this.lblMailDetailData2 = new System.Windows.Forms.Label();
            this.cmbMailDetailData1 = new CustomComboBox(this.components);
            this.lblMailDetailData1 = new System.Windows.Forms.Label();
            this.chkMailSend = new CustomCheckBox(this.components);
            this.grpFtpTransfer = new System.Windows.Forms.GroupBox();
            this.lblFtp = new System.Windows.Forms.Label();
            this.btnFtp = new System.Windows.Forms.Button();
            this.cmbFtpData3 = new CustomComboBox(this.components);
            this.lblFtpData3 = new System.Windows.Forms.Label();
            this.cmbFtpData2 = new CustomComboBox(this.components);
            this.lblFtpData2 = new System.Windows.Forms.Label();
            this.cmbFtpData1 = new CustomComboBox(this.components);
            this.lblFtpData1 = new System.Windows.Forms.Label();
            this.chkFtpTransfer = new CustomCheckBox(this.components);
            this.grpMailSend.SuspendLayout();
            this.grpFtpTransfer.SuspendLayout();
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
            // lblLoggingTransferTitle
            // 
            resources.ApplyResources(this.lblLoggingTransferTitle, "lblLoggingTransferTitle");
            this.lblLoggingTransferTitle.Name = "lblLoggingTransferTitle";
            // 
            // grpMailSend
            // 
            this.grpMailSend.Controls.Add(this.txtMailContent);
            this.grpMailSend.Controls.Add(this.btnMailContent);
            this.grpMailSend.Controls.Add(this.lblMail);
            this.grpMailSend.Controls.Add(this.btnMail);
            this.grpMailSend.Controls.Add(this.cmbMailDetailData3);
            this.grpMailSend.Controls.Add(this.lblMailDetailData3);
            this.grpMailSend.Controls.Add(this.cmbMailDetailData2);
            this.grpMailSend.Controls.Add(this.lblMailDetailData2);
            this.grpMailSend.Controls.Add(this.cmbMailDetailData1);
            this.grpMailSend.Controls.Add(this.lblMailDetailData1);
            this.grpMailSend.Controls.Add(this.chkMailSend);
            resources.ApplyResources(this.grpMailSend, "grpMailSend");
            this.grpMailSend.Name = "grpMailSend";
            this.grpMailSend.TabStop = false;
            // 
            // txtMailContent
            // 
            resources.ApplyResources(this.txtMailContent, "txtMailContent");
            this.txtMailContent.IsRequired = false;
            this.txtMailContent.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtMailContent.Name = "txtMailContent";
            this.txtMailContent.ReadOnly = true;
            this.txtMailContent.StringValue = "";
            this.txtMailContent.TabStop = false;
            // 
            // btnMailContent
            // 
            resources.ApplyResources(this.btnMailContent, "btnMailContent");
            this.btnMailContent.Name = "btnMailContent";
            this.btnMailContent.UseVisualStyleBackColor = true;
            this.btnMailContent.Click += new System.EventHandler(this.btnMailContent_Click);
            // 
            // lblMail
            // 
            resources.ApplyResources(this.lblMail, "lblMail");
            this.lblMail.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblMail.Name = "lblMail";
            // 
            // btnMail
            // 
            resources.ApplyResources(this.btnMail, "btnMail");
            this.btnMail.Name = "btnMail";
            this.btnMail.UseVisualStyleBackColor = true;
            this.btnMail.Click += new System.EventHandler(this.btnMail_Click);
            // 
            // cmbMailDetailData3
            // 
            this.cmbMailDetailData3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbMailDetailData3, "cmbMailDetailData3");
            this.cmbMailDetailData3.FormattingEnabled = true;
            this.cmbMailDetailData3.IntValue = 0;
            this.cmbMailDetailData3.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.cmbMailDetailData3.Name = "cmbMailDetailData3";
            this.cmbMailDetailData3.ReadOnly = false;
            this.cmbMailDetailData3.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblMailDetailData3
            // 
            resources.ApplyResources(this.lblMailDetailData3, "lblMailDetailData3");
            this.lblMailDetailData3.Name = "lblMailDetailData3";
            // 
            // cmbMailDetailData2
            // 
            this.cmbMailDetailData2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbMailDetailData2, "cmbMailDetailData2");
            this.cmbMailDetailData2.FormattingEnabled = true;
            this.cmbMailDetailData2.IntValue = 0;
            this.cmbMailDetailData2.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.cmbMailDetailData2.Name = "cmbMailDetailData2";
            this.cmbMailDetailData2.ReadOnly = false;
            this.cmbMailDetailData2.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblMailDetailData2
            // 
            resources.ApplyResources(this.lblMailDetailData2, "lblMailDetailData2");
            this.lblMailDetailData2.Name = "lblMailDetailData2";
            // 
            // cmbMailDetailData1
            // 
            this.cmbMailDetailData1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbMailDetailData1, "cmbMailDetailData1");
            this.cmbMailDetailData1.FormattingEnabled = true;
            this.cmbMailDetailData1.IntValue = 0;
            this.cmbMailDetailData1.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.cmbMailDetailData1.Name = "cmbMailDetailData1";
            this.cmbMailDetailData1.ReadOnly = false;
            this.cmbMailDetailData1.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblMailDetailData1
            // 
            resources.ApplyResources(this.lblMailDetailData1, "lblMailDetailData1");
            this.lblMailDetailData1.Name = "lblMailDetailData1";
            // 
            // chkMailSend
            // 
            resources.ApplyResources(this.chkMailSend, "chkMailSend");
            this.chkMailSend.BoolValue = false;
            this.chkMailSend.Name = "chkMailSend";
            this.chkMailSend.UseVisualStyleBackColor = true;
            this.chkMailSend.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // grpFtpTransfer
            // 
            this.grpFtpTransfer.Controls.Add(this.lblFtp);
            this.grpFtpTransfer.Controls.Add(this.btnFtp);
            this.grpFtpTransfer.Controls.Add(this.cmbFtpData3);
            this.grpFtpTransfer.Controls.Add(this.lblFtpData3);
            this.grpFtpTransfer.Controls.Add(this.cmbFtpData2);
            this.grpFtpTransfer.Controls.Add(this.lblFtpData2);
            this.grpFtpTransfer.Controls.Add(this.cmbFtpData1);
            this.grpFtpTransfer.Controls.Add(this.lblFtpData1);
            this.grpFtpTransfer.Controls.Add(this.chkFtpTransfer);
            resources.ApplyResources(this.grpFtpTransfer, "grpFtpTransfer");
            this.grpFtpTransfer.Name = "grpFtpTransfer";
            this.grpFtpTransfer.TabStop = false;
            // 
            // lblFtp
            // 
            resources.ApplyResources(this.lblFtp, "lblFtp");
            this.lblFtp.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFtp.Name = "lblFtp";
            // 
            // btnFtp
            // 
            resources.ApplyResources(this.btnFtp, "btnFtp");
            this.btnFtp.Name = "btnFtp";
            this.btnFtp.UseVisualStyleBackColor = true;
            this.btnFtp.Click += new System.EventHandler(this.btnFtp_Click);
            // 
            // cmbFtpData3
            // 
            this.cmbFtpData3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbFtpData3, "cmbFtpData3");
            this.cmbFtpData3.FormattingEnabled = true;
            this.cmbFtpData3.IntValue = 0;
            this.cmbFtpData3.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.cmbFtpData3.Name = "cmbFtpData3";
            this.cmbFtpData3.ReadOnly = false;
            this.cmbFtpData3.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblFtpData3
            // 
            resources.ApplyResources(this.lblFtpData3, "lblFtpData3");
            this.lblFtpData3.Name = "lblFtpData3";
            // 
            // cmbFtpData2
            // 
            this.cmbFtpData2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbFtpData2, "cmbFtpData2");
            this.cmbFtpData2.FormattingEnabled = true;
            this.cmbFtpData2.IntValue = 0;
            this.cmbFtpData2.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.cmbFtpData2.Name = "cmbFtpData2";
            this.cmbFtpData2.ReadOnly = false;
            this.cmbFtpData2.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblFtpData2
            // 
            resources.ApplyResources(this.lblFtpData2, "lblFtpData2");
            this.lblFtpData2.Name = "lblFtpData2";
            // 
            // cmbFtpData1
            // 
            this.cmbFtpData1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbFtpData1, "cmbFtpData1");
            this.cmbFtpData1.FormattingEnabled = true;
            this.cmbFtpData1.IntValue = 0;
            this.cmbFtpData1.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.cmbFtpData1.Name = "cmbFtpData1";
            this.cmbFtpData1.ReadOnly = false;
            this.cmbFtpData1.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblFtpData1
            // 
            resources.ApplyResources(this.lblFtpData1, "lblFtpData1");
            this.lblFtpData1.Name = "lblFtpData1";
            // 
            // chkFtpTransfer
            // 
            resources.ApplyResources(this.chkFtpTransfer, "chkFtpTransfer");
            this.chkFtpTransfer.BoolValue = false;
            this.chkFtpTransfer.Name = "chkFtpTransfer";
            this.chkFtpTransfer.UseVisualStyleBackColor = true;
            this.chkFtpTransfer.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // TransferForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblLoggingTransferTitle);
            this.Controls.Add(this.grpMailSend);
            this.Controls.Add(this.grpFtpTransfer);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TransferForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.TransferForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TransferForm_FormClosing);
            this.grpMailSend.ResumeLayout(false);
            this.grpMailSend.PerformLayout();
            this.grpFtpTransfer.ResumeLayout(false);
            this.grpFtpTransfer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblLoggingTransferTitle;
        private System.Windows.Forms.GroupBox grpMailSend;
        private System.Windows.Forms.Label lblMail;
        private System.Windows.Forms.Button btnMail;
        private CustomComboBox cmbMailDetailData3;
        private System.Windows.Forms.Label lblMailDetailData3;
        private CustomComboBox cmbMailDetailData2;
        private System.Windows.Forms.Label lblMailDetailData2;
        private CustomComboBox cmbMailDetailData1;
        private System.Windows.Forms.Label lblMailDetailData1;
        private CustomCheckBox chkMailSend;
        private System.Windows.Forms.GroupBox grpFtpTransfer;
        private System.Windows.Forms.Label lblFtp;
        private System.Windows.Forms.Button btnFtp;
        private CustomComboBox cmbFtpData3;
        private System.Windows.Forms.Label lblFtpData3;
        private CustomComboBox cmbFtpData2;
        private System.Windows.Forms.Label lblFtpData2;
        private CustomComboBox cmbFtpData1;
        private System.Windows.Forms.Label lblFtpData1;
        private CustomCheckBox chkFtpTransfer;
        private System.Windows.Forms.Button btnMailContent;
        private CustomCharTextBox txtMailContent;
    }
}
