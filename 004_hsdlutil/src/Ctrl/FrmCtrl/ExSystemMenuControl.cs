/*
 * Builds the menu as ten rows of picture, button and label inside grpMenu, with layout suspended
 * during construction and resumed at the end. InitializeComponent applies each control's
 * properties from the class's resources, gives labels a CadetBlue foreground and hooks every
 * button's Click to the matching handler in the other part. Dispose releases the components
 * container before handing off to the base control.
 */
namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl
{
    partial class ExSystemMenuControl
    {
        #region Component Designer generated code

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
            // components is never assigned in InitializeComponent, so it stays null and this
            // branch is skipped. The disposing flag keeps managed cleanup out of finalizer-time
            // calls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base control always releases its own
            // resources.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExSystemMenuControl));
            this.grpMenu = new System.Windows.Forms.GroupBox();
            this.lblOperationMode = new System.Windows.Forms.Label();
            this.btnOperationMode = new System.Windows.Forms.Button();
            this.picOperationMode = new System.Windows.Forms.PictureBox();
            this.lblCompactFlashSetting = new System.Windows.Forms.Label();
            this.btnCompactFlashSetting = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblScanSetting = new System.Windows.Forms.Label();
            this.btnScanSetting = new System.Windows.Forms.Button();
            this.picScanSetting = new System.Windows.Forms.PictureBox();
            this.lblAutoStartSetting = new System.Windows.Forms.Label();
            this.btnAutoStartSetting = new System.Windows.Forms.Button();
            this.picAutoStartSetting = new System.Windows.Forms.PictureBox();
            this.btnFtpSetting = new System.Windows.Forms.Button();
            this.lblAccountSetting = new System.Windows.Forms.Label();
            this.lblFtpSetting = new System.Windows.Forms.Label();
            this.btnAccountSetting = new System.Windows.Forms.Button();
            this.picFtpSetting = new System.Windows.Forms.PictureBox();
            this.picAccountSetting = new System.Windows.Forms.PictureBox();
            this.lblMailSetting = new System.Windows.Forms.Label();
            this.btnMailSetting = new System.Windows.Forms.Button();
            this.picMailSetting = new System.Windows.Forms.PictureBox();
            this.btnNetworkSetting = new System.Windows.Forms.Button();
            this.lblAccessCpuSetting = new System.Windows.Forms.Label();
            this.lblNetworkSetting = new System.Windows.Forms.Label();
            this.btnAccessCpuSetting = new System.Windows.Forms.Button();
            this.picNetworkSetting = new System.Windows.Forms.PictureBox();
            this.picAccessCpuSetting = new System.Windows.Forms.PictureBox();
            this.lblTimeSetting = new System.Windows.Forms.Label();
            this.btnTimeSetting = new System.Windows.Forms.Button();
            this.picTimeSetting = new System.Windows.Forms.PictureBox();
            this.grpMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOperationMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picScanSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAutoStartSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFtpSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAccountSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMailSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNetworkSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAccessCpuSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTimeSetting)).BeginInit();
            this.SuspendLayout();
            // 
            // grpMenu
            // 
            this.grpMenu.Controls.Add(this.lblOperationMode);
            this.grpMenu.Controls.Add(this.btnOperationMode);
            this.grpMenu.Controls.Add(this.picOperationMode);
            this.grpMenu.Controls.Add(this.lblCompactFlashSetting);
            this.grpMenu.Controls.Add(this.btnCompactFlashSetting);
            this.grpMenu.Controls.Add(this.pictureBox1);
            this.grpMenu.Controls.Add(this.lblScanSetting);
            this.grpMenu.Controls.Add(this.btnScanSetting);
            this.grpMenu.Controls.Add(this.picScanSetting);
            this.grpMenu.Controls.Add(this.lblAutoStartSetting);
            this.grpMenu.Controls.Add(this.btnAutoStartSetting);
            this.grpMenu.Controls.Add(this.picAutoStartSetting);
            this.grpMenu.Controls.Add(this.btnFtpSetting);
            this.grpMenu.Controls.Add(this.lblAccountSetting);
            this.grpMenu.Controls.Add(this.lblFtpSetting);
            this.grpMenu.Controls.Add(this.btnAccountSetting);
            this.grpMenu.Controls.Add(this.picFtpSetting);
            this.grpMenu.Controls.Add(this.picAccountSetting);
            this.grpMenu.Controls.Add(this.lblMailSetting);
            this.grpMenu.Controls.Add(this.btnMailSetting);
            this.grpMenu.Controls.Add(this.picMailSetting);
            this.grpMenu.Controls.Add(this.btnNetworkSetting);
            this.grpMenu.Controls.Add(this.lblAccessCpuSetting);
            this.grpMenu.Controls.Add(this.lblNetworkSetting);
            this.grpMenu.Controls.Add(this.btnAccessCpuSetting);
            this.grpMenu.Controls.Add(this.picNetworkSetting);
            this.grpMenu.Controls.Add(this.picAccessCpuSetting);
            this.grpMenu.Controls.Add(this.lblTimeSetting);
            this.grpMenu.Controls.Add(this.btnTimeSetting);
            this.grpMenu.Controls.Add(this.picTimeSetting);
            resources.ApplyResources(this.grpMenu, "grpMenu");
            this.grpMenu.Name = "grpMenu";
            this.grpMenu.TabStop = false;
            // 
            // lblOperationMode
            // 
            resources.ApplyResources(this.lblOperationMode, "lblOperationMode");
            this.lblOperationMode.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblOperationMode.Name = "lblOperationMode";
            // 
            // btnOperationMode
            // 
            resources.ApplyResources(this.btnOperationMode, "btnOperationMode");
            this.btnOperationMode.Name = "btnOperationMode";
            this.btnOperationMode.UseVisualStyleBackColor = true;
            this.btnOperationMode.Click += new System.EventHandler(this.btnOperationMode_Click);
            // 
            // picOperationMode
            // 
            resources.ApplyResources(this.picOperationMode, "picOperationMode");
            this.picOperationMode.Name = "picOperationMode";
            this.picOperationMode.TabStop = false;
            // 
            // lblCompactFlashSetting
            // 
            resources.ApplyResources(this.lblCompactFlashSetting, "lblCompactFlashSetting");
            this.lblCompactFlashSetting.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblCompactFlashSetting.Name = "lblCompactFlashSetting";
            // 
            // btnCompactFlashSetting
            // 
            resources.ApplyResources(this.btnCompactFlashSetting, "btnCompactFlashSetting");
            this.btnCompactFlashSetting.Name = "btnCompactFlashSetting";
            this.btnCompactFlashSetting.UseVisualStyleBackColor = true;
            this.btnCompactFlashSetting.Click += new System.EventHandler(this.btnCompactFlashSetting_Click);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // lblScanSetting
            // 
            resources.ApplyResources(this.lblScanSetting, "lblScanSetting");
            this.lblScanSetting.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblScanSetting.Name = "lblScanSetting";
            // 
            // btnScanSetting
            // 
            resources.ApplyResources(this.btnScanSetting, "btnScanSetting");
            this.btnScanSetting.Name = "btnScanSetting";
            this.btnScanSetting.UseVisualStyleBackColor = true;
            this.btnScanSetting.Click += new System.EventHandler(this.btnScanSetting_Click);
            // 
            // picScanSetting
            // 
            resources.ApplyResources(this.picScanSetting, "picScanSetting");
            this.picScanSetting.Name = "picScanSetting";
            this.picScanSetting.TabStop = false;
            // 
            // lblAutoStartSetting
            // 
            resources.ApplyResources(this.lblAutoStartSetting, "lblAutoStartSetting");
            this.lblAutoStartSetting.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblAutoStartSetting.Name = "lblAutoStartSetting";
            // 
            // btnAutoStartSetting
            // 
            resources.ApplyResources(this.btnAutoStartSetting, "btnAutoStartSetting");
            this.btnAutoStartSetting.Name = "btnAutoStartSetting";
            this.btnAutoStartSetting.UseVisualStyleBackColor = true;
            this.btnAutoStartSetting.Click += new System.EventHandler(this.btnAutoStartSetting_Click);
            // 
            // picAutoStartSetting
            // 
            resources.ApplyResources(this.picAutoStartSetting, "picAutoStartSetting");
            this.picAutoStartSetting.Name = "picAutoStartSetting";
            this.picAutoStartSetting.TabStop = false;
            // 
            // btnFtpSetting
            // 
            resources.ApplyResources(this.btnFtpSetting, "btnFtpSetting");
            this.btnFtpSetting.Name = "btnFtpSetting";
            this.btnFtpSetting.UseVisualStyleBackColor = true;
            this.btnFtpSetting.Click += new System.EventHandler(this.btnFtpSetting_Click);
            // 
            // lblAccountSetting
            // 
            resources.ApplyResources(this.lblAccountSetting, "lblAccountSetting");
            this.lblAccountSetting.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblAccountSetting.Name = "lblAccountSetting";
            // 
            // lblFtpSetting
            // 
            resources.ApplyResources(this.lblFtpSetting, "lblFtpSetting");
            this.lblFtpSetting.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFtpSetting.Name = "lblFtpSetting";
            // 
            // btnAccountSetting
            // 
            resources.ApplyResources(this.btnAccountSetting, "btnAccountSetting");
            this.btnAccountSetting.Name = "btnAccountSetting";
            this.btnAccountSetting.UseVisualStyleBackColor = true;
            this.btnAccountSetting.Click += new System.EventHandler(this.btnAccountSetting_Click);
            // 
            // picFtpSetting
            // 
            resources.ApplyResources(this.picFtpSetting, "picFtpSetting");
            this.picFtpSetting.Name = "picFtpSetting";
            this.picFtpSetting.TabStop = false;
            // 
            // picAccountSetting
            // 
            resources.ApplyResources(this.picAccountSetting, "picAccountSetting");
            this.picAccountSetting.Name = "picAccountSetting";
            this.picAccountSetting.TabStop = false;
            // 
            // lblMailSetting
            // 
            resources.ApplyResources(this.lblMailSetting, "lblMailSetting");
            this.lblMailSetting.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblMailSetting.Name = "lblMailSetting";
            // 
            // btnMailSetting
            // 
            resources.ApplyResources(this.btnMailSetting, "btnMailSetting");
            this.btnMailSetting.Name = "btnMailSetting";
            this.btnMailSetting.UseVisualStyleBackColor = true;
            this.btnMailSetting.Click += new System.EventHandler(this.btnMailSetting_Click);
            // 
            // picMailSetting
            // 
            resources.ApplyResources(this.picMailSetting, "picMailSetting");
            this.picMailSetting.Name = "picMailSetting";
            this.picMailSetting.TabStop = false;
            // 
            // btnNetworkSetting
            // 
            resources.ApplyResources(this.btnNetworkSetting, "btnNetworkSetting");
            this.btnNetworkSetting.Name = "btnNetworkSetting";
            this.btnNetworkSetting.UseVisualStyleBackColor = true;
            this.btnNetworkSetting.Click += new System.EventHandler(this.btnNetworkSetting_Click);
            // 
            // lblAccessCpuSetting
            // 
            resources.ApplyResources(this.lblAccessCpuSetting, "lblAccessCpuSetting");
            this.lblAccessCpuSetting.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblAccessCpuSetting.Name = "lblAccessCpuSetting";
            // 
            // lblNetworkSetting
            // 
            resources.ApplyResources(this.lblNetworkSetting, "lblNetworkSetting");
            this.lblNetworkSetting.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblNetworkSetting.Name = "lblNetworkSetting";
            // 
            // btnAccessCpuSetting
            // 
            resources.ApplyResources(this.btnAccessCpuSetting, "btnAccessCpuSetting");
            this.btnAccessCpuSetting.Name = "btnAccessCpuSetting";
            this.btnAccessCpuSetting.UseVisualStyleBackColor = true;
            this.btnAccessCpuSetting.Click += new System.EventHandler(this.btnAccessCpuSetting_Click);
            // 
            // picNetworkSetting
            // 
            resources.ApplyResources(this.picNetworkSetting, "picNetworkSetting");
            this.picNetworkSetting.Name = "picNetworkSetting";
            this.picNetworkSetting.TabStop = false;
            // 
            // picAccessCpuSetting
            // 
            resources.ApplyResources(this.picAccessCpuSetting, "picAccessCpuSetting");
            this.picAccessCpuSetting.Name = "picAccessCpuSetting";
            this.picAccessCpuSetting.TabStop = false;
            // 
            // lblTimeSetting
            // 
            resources.ApplyResources(this.lblTimeSetting, "lblTimeSetting");
            this.lblTimeSetting.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTimeSetting.Name = "lblTimeSetting";
            // 
            // btnTimeSetting
            // 
            resources.ApplyResources(this.btnTimeSetting, "btnTimeSetting");
            this.btnTimeSetting.Name = "btnTimeSetting";
            this.btnTimeSetting.UseVisualStyleBackColor = true;
            this.btnTimeSetting.Click += new System.EventHandler(this.btnTimeSetting_Click);
            // 
            // picTimeSetting
            // 
            resources.ApplyResources(this.picTimeSetting, "picTimeSetting");
            this.picTimeSetting.Name = "picTimeSetting";
            this.picTimeSetting.TabStop = false;
            // 
            // ExSystemMenuControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpMenu);
            resources.ApplyResources(this, "$this");
            this.Name = "ExSystemMenuControl";
            this.grpMenu.ResumeLayout(false);
            this.grpMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOperationMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picScanSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAutoStartSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFtpSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAccountSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMailSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNetworkSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAccessCpuSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTimeSetting)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// grpMenu holds all thirty menu controls. EnterForm moves rows inside it and then resizes
        /// it.
        /// </summary>
        private System.Windows.Forms.GroupBox grpMenu;
        private System.Windows.Forms.Button btnNetworkSetting;
        private System.Windows.Forms.Label lblAccessCpuSetting;
        private System.Windows.Forms.Label lblNetworkSetting;
        private System.Windows.Forms.Button btnAccessCpuSetting;
        private System.Windows.Forms.PictureBox picNetworkSetting;
        private System.Windows.Forms.PictureBox picAccessCpuSetting;
        private System.Windows.Forms.Label lblTimeSetting;
        private System.Windows.Forms.Button btnTimeSetting;
        private System.Windows.Forms.PictureBox picTimeSetting;
        private System.Windows.Forms.Label lblAutoStartSetting;
        private System.Windows.Forms.Button btnAutoStartSetting;
        private System.Windows.Forms.PictureBox picAutoStartSetting;
        private System.Windows.Forms.Button btnFtpSetting;
        private System.Windows.Forms.Label lblAccountSetting;
        private System.Windows.Forms.Label lblFtpSetting;
        private System.Windows.Forms.Button btnAccountSetting;
        private System.Windows.Forms.PictureBox picFtpSetting;
        private System.Windows.Forms.PictureBox picAccountSetting;
        /// <summary>
        /// The mail and scan sets below are the controls EnterForm hides when BExEventMode is set.
        /// </summary>
        private System.Windows.Forms.Label lblMailSetting;
        private System.Windows.Forms.Button btnMailSetting;
        private System.Windows.Forms.PictureBox picMailSetting;
        private System.Windows.Forms.Label lblScanSetting;
        private System.Windows.Forms.Button btnScanSetting;
        private System.Windows.Forms.PictureBox picScanSetting;
        private System.Windows.Forms.Label lblCompactFlashSetting;
        private System.Windows.Forms.Button btnCompactFlashSetting;
        /// <summary>
        /// pictureBox1 is the compact flash row's picture. EnterForm moves it together with
        /// btnCompactFlashSetting and lblCompactFlashSetting.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblOperationMode;
        private System.Windows.Forms.Button btnOperationMode;
        private System.Windows.Forms.PictureBox picOperationMode;
    }
}
