namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
    partial class ReportIntervalControl
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportIntervalControl));
            this.lblReportIntervalTitle = new System.Windows.Forms.Label();
            this.lblCollectionIntervalTypNormal = new System.Windows.Forms.Label();
            this.grpCollectionUnit = new System.Windows.Forms.GroupBox();
            this.lblCollectionUnitTypeScan = new System.Windows.Forms.Label();
            this.lblCollectionUnit = new System.Windows.Forms.Label();
            this.txtMilliSecond = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
            this.lblCollectionUnitTypeMilliSecondUnit = new System.Windows.Forms.Label();
            this.rdoCollectionUnitTypeMilliSecond = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoCollectionUnitTypeScan = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoCollectionIntervalTypNormal = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoCollectionIntervalTypHighSpeed = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.grpEventCaution = new System.Windows.Forms.GroupBox();
            this.lblEventCaution = new System.Windows.Forms.Label();
            this.lblEventIntervalTypeHighSpeed = new System.Windows.Forms.Label();
            this.lblContinuous = new System.Windows.Forms.Label();
            this.chkContinuous = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.grpCollectionGeneralUnit = new System.Windows.Forms.GroupBox();
            this.lblCollectionIntervalTypNormalUnit = new System.Windows.Forms.Label();
            this.txtSecond = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomNormalLoggingTextBox();
            this.cmbIntervalTimeUnit = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox(this.components);
            this.cmbIntervalTime = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox(this.components);
            this.lblIntervalTime = new System.Windows.Forms.Label();
            this.txtIntervalExample = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.lblCollectionGeneralUnitTypeInterval = new System.Windows.Forms.Label();
            this.lblCollectionGeneralUnitTypeSecond = new System.Windows.Forms.Label();
            this.rdoCollectionGeneralUnitTypeInterval = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoCollectionGeneralUnitTypeSecond = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.grpCollectionUnit.SuspendLayout();
            this.grpEventCaution.SuspendLayout();
            this.grpCollectionGeneralUnit.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblReportIntervalTitle
            // 
            resources.ApplyResources(this.lblReportIntervalTitle, "lblReportIntervalTitle");
            this.lblReportIntervalTitle.Name = "lblReportIntervalTitle";
            // 
            // lblCollectionIntervalTypNormal
            // 
            resources.ApplyResources(this.lblCollectionIntervalTypNormal, "lblCollectionIntervalTypNormal");
            this.lblCollectionIntervalTypNormal.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCollectionIntervalTypNormal.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblCollectionIntervalTypNormal.Name = "lblCollectionIntervalTypNormal";
            // 
            // grpCollectionUnit
            // 
            this.grpCollectionUnit.Controls.Add(this.lblCollectionUnitTypeScan);
            this.grpCollectionUnit.Controls.Add(this.lblCollectionUnit);
            this.grpCollectionUnit.Controls.Add(this.txtMilliSecond);
            this.grpCollectionUnit.Controls.Add(this.lblCollectionUnitTypeMilliSecondUnit);
            this.grpCollectionUnit.Controls.Add(this.rdoCollectionUnitTypeMilliSecond);
            this.grpCollectionUnit.Controls.Add(this.rdoCollectionUnitTypeScan);
            resources.ApplyResources(this.grpCollectionUnit, "grpCollectionUnit");
            this.grpCollectionUnit.Name = "grpCollectionUnit";
            this.grpCollectionUnit.TabStop = false;
            // 
            // lblCollectionUnitTypeScan
            // 
            resources.ApplyResources(this.lblCollectionUnitTypeScan, "lblCollectionUnitTypeScan");
            this.lblCollectionUnitTypeScan.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCollectionUnitTypeScan.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblCollectionUnitTypeScan.Name = "lblCollectionUnitTypeScan";
            // 
            // lblCollectionUnit
            // 
            resources.ApplyResources(this.lblCollectionUnit, "lblCollectionUnit");
            this.lblCollectionUnit.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCollectionUnit.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblCollectionUnit.Name = "lblCollectionUnit";
            // 
            // txtMilliSecond
            // 
            resources.ApplyResources(this.txtMilliSecond, "txtMilliSecond");
            this.txtMilliSecond.IntValue = 0;
            this.txtMilliSecond.IsRequired = true;
            this.txtMilliSecond.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtMilliSecond.Max = 32767;
            this.txtMilliSecond.Min = 1;
            this.txtMilliSecond.Name = "txtMilliSecond";
            this.txtMilliSecond.StringValue = "";
            this.txtMilliSecond.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblCollectionUnitTypeMilliSecondUnit
            // 
            resources.ApplyResources(this.lblCollectionUnitTypeMilliSecondUnit, "lblCollectionUnitTypeMilliSecondUnit");
            this.lblCollectionUnitTypeMilliSecondUnit.Name = "lblCollectionUnitTypeMilliSecondUnit";
            // 
            // rdoCollectionUnitTypeMilliSecond
            // 
            resources.ApplyResources(this.rdoCollectionUnitTypeMilliSecond, "rdoCollectionUnitTypeMilliSecond");
            this.rdoCollectionUnitTypeMilliSecond.BoolValue = false;
            this.rdoCollectionUnitTypeMilliSecond.Name = "rdoCollectionUnitTypeMilliSecond";
            this.rdoCollectionUnitTypeMilliSecond.TabStop = true;
            this.rdoCollectionUnitTypeMilliSecond.UseVisualStyleBackColor = true;
            this.rdoCollectionUnitTypeMilliSecond.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoCollectionUnitTypeScan
            // 
            resources.ApplyResources(this.rdoCollectionUnitTypeScan, "rdoCollectionUnitTypeScan");
            this.rdoCollectionUnitTypeScan.BoolValue = false;
            this.rdoCollectionUnitTypeScan.Name = "rdoCollectionUnitTypeScan";
            this.rdoCollectionUnitTypeScan.TabStop = true;
            this.rdoCollectionUnitTypeScan.UseVisualStyleBackColor = true;
            this.rdoCollectionUnitTypeScan.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoCollectionIntervalTypNormal
            // 
            resources.ApplyResources(this.rdoCollectionIntervalTypNormal, "rdoCollectionIntervalTypNormal");
            this.rdoCollectionIntervalTypNormal.BoolValue = false;
            this.rdoCollectionIntervalTypNormal.Name = "rdoCollectionIntervalTypNormal";
            this.rdoCollectionIntervalTypNormal.TabStop = true;
            this.rdoCollectionIntervalTypNormal.UseVisualStyleBackColor = true;
            this.rdoCollectionIntervalTypNormal.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoCollectionIntervalTypHighSpeed
            // 
            resources.ApplyResources(this.rdoCollectionIntervalTypHighSpeed, "rdoCollectionIntervalTypHighSpeed");
            this.rdoCollectionIntervalTypHighSpeed.BoolValue = false;
            this.rdoCollectionIntervalTypHighSpeed.Name = "rdoCollectionIntervalTypHighSpeed";
            this.rdoCollectionIntervalTypHighSpeed.UseVisualStyleBackColor = true;
            this.rdoCollectionIntervalTypHighSpeed.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // grpEventCaution
            // 
            this.grpEventCaution.Controls.Add(this.lblEventCaution);
            resources.ApplyResources(this.grpEventCaution, "grpEventCaution");
            this.grpEventCaution.Name = "grpEventCaution";
            this.grpEventCaution.TabStop = false;
            // 
            // lblEventCaution
            // 
            resources.ApplyResources(this.lblEventCaution, "lblEventCaution");
            this.lblEventCaution.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblEventCaution.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblEventCaution.Name = "lblEventCaution";
            // 
            // lblEventIntervalTypeHighSpeed
            // 
            resources.ApplyResources(this.lblEventIntervalTypeHighSpeed, "lblEventIntervalTypeHighSpeed");
            this.lblEventIntervalTypeHighSpeed.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblEventIntervalTypeHighSpeed.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblEventIntervalTypeHighSpeed.Name = "lblEventIntervalTypeHighSpeed";
            // 
            // lblContinuous
            // 
            resources.ApplyResources(this.lblContinuous, "lblContinuous");
            this.lblContinuous.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblContinuous.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblContinuous.Name = "lblContinuous";
            // 
            // chkContinuous
            // 
            resources.ApplyResources(this.chkContinuous, "chkContinuous");
            this.chkContinuous.BoolValue = false;
            this.chkContinuous.Name = "chkContinuous";
            this.chkContinuous.UseVisualStyleBackColor = true;
            this.chkContinuous.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // grpCollectionGeneralUnit
            // 
            this.grpCollectionGeneralUnit.Controls.Add(this.lblCollectionIntervalTypNormalUnit);
            this.grpCollectionGeneralUnit.Controls.Add(this.txtSecond);
            this.grpCollectionGeneralUnit.Controls.Add(this.cmbIntervalTimeUnit);
            this.grpCollectionGeneralUnit.Controls.Add(this.cmbIntervalTime);
            this.grpCollectionGeneralUnit.Controls.Add(this.lblIntervalTime);
            this.grpCollectionGeneralUnit.Controls.Add(this.txtIntervalExample);
            this.grpCollectionGeneralUnit.Controls.Add(this.lblCollectionGeneralUnitTypeInterval);
            this.grpCollectionGeneralUnit.Controls.Add(this.lblCollectionGeneralUnitTypeSecond);
            this.grpCollectionGeneralUnit.Controls.Add(this.rdoCollectionGeneralUnitTypeInterval);
            this.grpCollectionGeneralUnit.Controls.Add(this.rdoCollectionGeneralUnitTypeSecond);
            resources.ApplyResources(this.grpCollectionGeneralUnit, "grpCollectionGeneralUnit");
            this.grpCollectionGeneralUnit.Name = "grpCollectionGeneralUnit";
            this.grpCollectionGeneralUnit.TabStop = false;
            // 
            // lblCollectionIntervalTypNormalUnit
            // 
            resources.ApplyResources(this.lblCollectionIntervalTypNormalUnit, "lblCollectionIntervalTypNormalUnit");
            this.lblCollectionIntervalTypNormalUnit.Name = "lblCollectionIntervalTypNormalUnit";
            // 
            // txtSecond
            // 
            resources.ApplyResources(this.txtSecond, "txtSecond");
            this.txtSecond.IntValue = 0;
            this.txtSecond.IsRequired = true;
            this.txtSecond.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtSecond.Name = "txtSecond";
            this.txtSecond.StringValue = "";
            this.txtSecond.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // cmbIntervalTimeUnit
            // 
            this.cmbIntervalTimeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbIntervalTimeUnit, "cmbIntervalTimeUnit");
            this.cmbIntervalTimeUnit.FormattingEnabled = true;
            this.cmbIntervalTimeUnit.IntValue = 0;
            this.cmbIntervalTimeUnit.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.cmbIntervalTimeUnit.Name = "cmbIntervalTimeUnit";
            this.cmbIntervalTimeUnit.ReadOnly = false;
            this.cmbIntervalTimeUnit.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // cmbIntervalTime
            // 
            this.cmbIntervalTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbIntervalTime, "cmbIntervalTime");
            this.cmbIntervalTime.FormattingEnabled = true;
            this.cmbIntervalTime.IntValue = 0;
            this.cmbIntervalTime.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.cmbIntervalTime.Name = "cmbIntervalTime";
            this.cmbIntervalTime.ReadOnly = false;
            this.cmbIntervalTime.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblIntervalTime
            // 
            resources.ApplyResources(this.lblIntervalTime, "lblIntervalTime");
            this.lblIntervalTime.Name = "lblIntervalTime";
            // 
            // txtIntervalExample
            // 
            resources.ApplyResources(this.txtIntervalExample, "txtIntervalExample");
            this.txtIntervalExample.IsRequired = false;
            this.txtIntervalExample.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtIntervalExample.Name = "txtIntervalExample";
            this.txtIntervalExample.ReadOnly = true;
            this.txtIntervalExample.StringValue = "";
            this.txtIntervalExample.TabStop = false;
            // 
            // lblCollectionGeneralUnitTypeInterval
            // 
            resources.ApplyResources(this.lblCollectionGeneralUnitTypeInterval, "lblCollectionGeneralUnitTypeInterval");
            this.lblCollectionGeneralUnitTypeInterval.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCollectionGeneralUnitTypeInterval.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblCollectionGeneralUnitTypeInterval.Name = "lblCollectionGeneralUnitTypeInterval";
            // 
            // lblCollectionGeneralUnitTypeSecond
            // 
            resources.ApplyResources(this.lblCollectionGeneralUnitTypeSecond, "lblCollectionGeneralUnitTypeSecond");
            this.lblCollectionGeneralUnitTypeSecond.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCollectionGeneralUnitTypeSecond.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblCollectionGeneralUnitTypeSecond.Name = "lblCollectionGeneralUnitTypeSecond";
            // 
            // rdoCollectionGeneralUnitTypeInterval
            // 
            resources.ApplyResources(this.rdoCollectionGeneralUnitTypeInterval, "rdoCollectionGeneralUnitTypeInterval");
            this.rdoCollectionGeneralUnitTypeInterval.BoolValue = false;
            this.rdoCollectionGeneralUnitTypeInterval.Name = "rdoCollectionGeneralUnitTypeInterval";
            this.rdoCollectionGeneralUnitTypeInterval.TabStop = true;
            this.rdoCollectionGeneralUnitTypeInterval.UseVisualStyleBackColor = true;
            this.rdoCollectionGeneralUnitTypeInterval.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoCollectionGeneralUnitTypeSecond
            // 
            resources.ApplyResources(this.rdoCollectionGeneralUnitTypeSecond, "rdoCollectionGeneralUnitTypeSecond");
            this.rdoCollectionGeneralUnitTypeSecond.BoolValue = false;
            this.rdoCollectionGeneralUnitTypeSecond.Name = "rdoCollectionGeneralUnitTypeSecond";
            this.rdoCollectionGeneralUnitTypeSecond.TabStop = true;
            this.rdoCollectionGeneralUnitTypeSecond.UseVisualStyleBackColor = true;
            this.rdoCollectionGeneralUnitTypeSecond.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // ReportIntervalControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpCollectionGeneralUnit);
            this.Controls.Add(this.lblContinuous);
            this.Controls.Add(this.chkContinuous);
            this.Controls.Add(this.lblEventIntervalTypeHighSpeed);
            this.Controls.Add(this.grpEventCaution);
            this.Controls.Add(this.lblReportIntervalTitle);
            this.Controls.Add(this.lblCollectionIntervalTypNormal);
            this.Controls.Add(this.grpCollectionUnit);
            this.Controls.Add(this.rdoCollectionIntervalTypNormal);
            this.Controls.Add(this.rdoCollectionIntervalTypHighSpeed);
            resources.ApplyResources(this, "$this");
            this.Name = "ReportIntervalControl";
            this.grpCollectionUnit.ResumeLayout(false);
            this.grpCollectionUnit.PerformLayout();
            this.grpEventCaution.ResumeLayout(false);
            this.grpEventCaution.PerformLayout();
            this.grpCollectionGeneralUnit.ResumeLayout(false);
            this.grpCollectionGeneralUnit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblReportIntervalTitle;
        private System.Windows.Forms.Label lblCollectionIntervalTypNormal;
        private System.Windows.Forms.GroupBox grpCollectionUnit;
        private System.Windows.Forms.Label lblCollectionUnitTypeMilliSecondUnit;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoCollectionUnitTypeMilliSecond;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoCollectionUnitTypeScan;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoCollectionIntervalTypNormal;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoCollectionIntervalTypHighSpeed;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox txtMilliSecond;
        private System.Windows.Forms.Label lblCollectionUnit;
        private System.Windows.Forms.GroupBox grpEventCaution;
        private System.Windows.Forms.Label lblEventCaution;
        private System.Windows.Forms.Label lblEventIntervalTypeHighSpeed;
        private System.Windows.Forms.Label lblContinuous;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox chkContinuous;
        private System.Windows.Forms.Label lblCollectionUnitTypeScan;
        private System.Windows.Forms.GroupBox grpCollectionGeneralUnit;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox cmbIntervalTimeUnit;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox cmbIntervalTime;
        private System.Windows.Forms.Label lblIntervalTime;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox txtIntervalExample;
        private System.Windows.Forms.Label lblCollectionGeneralUnitTypeInterval;
        private System.Windows.Forms.Label lblCollectionGeneralUnitTypeSecond;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoCollectionGeneralUnitTypeInterval;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoCollectionGeneralUnitTypeSecond;
        private System.Windows.Forms.Label lblCollectionIntervalTypNormalUnit;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomNormalLoggingTextBox txtSecond;

        /// <summary>
        /// データが読込済かを保持する
        /// </summary>
        private bool isLoaded = false;
        /// <summary>
        /// 収集間隔の変更前の値<br />
        /// ※収集間隔数値参照先
        /// </summary>
        private Data.Common.CollectionIntervalType collectionIntervalTypeBk = Data.Common.CollectionIntervalType.Normal;
    }
}
