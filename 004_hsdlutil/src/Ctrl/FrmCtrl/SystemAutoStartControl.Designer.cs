namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl
{
    partial class SystemAutoStartControl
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemAutoStartControl));
            this.lblAutoStart = new System.Windows.Forms.Label();
            this.chkAutoStart = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.lblSystemAutoStart = new System.Windows.Forms.Label();
            this.grpStopSetting = new System.Windows.Forms.GroupBox();
            this.txtTime = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
            this.btnStopAll = new System.Windows.Forms.Button();
            this.lblStopAll = new System.Windows.Forms.Label();
            this.lblStopSetting = new System.Windows.Forms.Label();
            this.rdoStopTypeAny = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoStopTypeAll = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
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
            this.grpStopSetting.Controls.Add(this.rdoStopTypeAny);
            this.grpStopSetting.Controls.Add(this.rdoStopTypeAll);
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
            this.txtTime.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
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
            // rdoStopTypeAny
            // 
            resources.ApplyResources(this.rdoStopTypeAny, "rdoStopTypeAny");
            this.rdoStopTypeAny.BoolValue = false;
            this.rdoStopTypeAny.Name = "rdoStopTypeAny";
            this.rdoStopTypeAny.UseVisualStyleBackColor = true;
            this.rdoStopTypeAny.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoStopTypeAll
            // 
            resources.ApplyResources(this.rdoStopTypeAll, "rdoStopTypeAll");
            this.rdoStopTypeAll.BoolValue = false;
            this.rdoStopTypeAll.Name = "rdoStopTypeAll";
            this.rdoStopTypeAll.UseVisualStyleBackColor = true;
            this.rdoStopTypeAll.CheckedChanged += new System.EventHandler(this.DataChanged);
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
            // SystemAutoStartControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblAutoStart);
            this.Controls.Add(this.chkAutoStart);
            this.Controls.Add(this.lblSystemAutoStart);
            this.Controls.Add(this.grpStopSetting);
            resources.ApplyResources(this, "$this");
            this.Name = "SystemAutoStartControl";
            this.grpStopSetting.ResumeLayout(false);
            this.grpStopSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblAutoStart;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox chkAutoStart;
        private System.Windows.Forms.Label lblSystemAutoStart;
        private System.Windows.Forms.GroupBox grpStopSetting;
        private System.Windows.Forms.Button btnStopAll;
        private System.Windows.Forms.Label lblStopAll;
        private System.Windows.Forms.Label lblStopSetting;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoStopTypeAny;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoStopTypeAll;
        private System.Windows.Forms.Label lblLoggingStop;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox chkLoggingStop;
        private System.Windows.Forms.Label lblTimerStop;
        private System.Windows.Forms.Label lblTimeUnit;
        private System.Windows.Forms.Label lblTime;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox chkTimerStop;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox txtTime;
    }
}
