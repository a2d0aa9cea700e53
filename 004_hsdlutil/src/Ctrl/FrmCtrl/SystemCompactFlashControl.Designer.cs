namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl
{
    partial class SystemCompactFlashControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemCompactFlashControl));
            this.lblSystemCompactFlashTitle = new System.Windows.Forms.Label();
            this.chkFreeSpace = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.lblFreeSpace = new System.Windows.Forms.Label();
            this.txtFreeSpaceTypeSize = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
            this.lblFreeSpaceTypeSizeUnit = new System.Windows.Forms.Label();
            this.rdoFreeSpaceTypeSize = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoFreeSpaceTypePercent = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.txtFreeSpaceTypePercent = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
            this.lblFreeSpaceTypePercentUnit = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblSystemCompactFlashTitle
            // 
            this.lblSystemCompactFlashTitle.AccessibleDescription = null;
            this.lblSystemCompactFlashTitle.AccessibleName = null;
            resources.ApplyResources(this.lblSystemCompactFlashTitle, "lblSystemCompactFlashTitle");
            this.lblSystemCompactFlashTitle.Name = "lblSystemCompactFlashTitle";
            // 
            // chkFreeSpace
            // 
            this.chkFreeSpace.AccessibleDescription = null;
            this.chkFreeSpace.AccessibleName = null;
            resources.ApplyResources(this.chkFreeSpace, "chkFreeSpace");
            this.chkFreeSpace.BackgroundImage = null;
            this.chkFreeSpace.BoolValue = false;
            this.chkFreeSpace.Name = "chkFreeSpace";
            this.chkFreeSpace.UseVisualStyleBackColor = true;
            this.chkFreeSpace.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblFreeSpace
            // 
            this.lblFreeSpace.AccessibleDescription = null;
            this.lblFreeSpace.AccessibleName = null;
            resources.ApplyResources(this.lblFreeSpace, "lblFreeSpace");
            this.lblFreeSpace.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFreeSpace.Name = "lblFreeSpace";
            // 
            // txtFreeSpaceTypeSize
            // 
            this.txtFreeSpaceTypeSize.AccessibleDescription = null;
            this.txtFreeSpaceTypeSize.AccessibleName = null;
            resources.ApplyResources(this.txtFreeSpaceTypeSize, "txtFreeSpaceTypeSize");
            this.txtFreeSpaceTypeSize.BackgroundImage = null;
            this.txtFreeSpaceTypeSize.IntValue = 0;
            this.txtFreeSpaceTypeSize.IsRequired = true;
            this.txtFreeSpaceTypeSize.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtFreeSpaceTypeSize.Max = 4096;
            this.txtFreeSpaceTypeSize.Min = 50;
            this.txtFreeSpaceTypeSize.Name = "txtFreeSpaceTypeSize";
            this.txtFreeSpaceTypeSize.StringValue = "";
            this.txtFreeSpaceTypeSize.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblFreeSpaceTypeSizeUnit
            // 
            this.lblFreeSpaceTypeSizeUnit.AccessibleDescription = null;
            this.lblFreeSpaceTypeSizeUnit.AccessibleName = null;
            resources.ApplyResources(this.lblFreeSpaceTypeSizeUnit, "lblFreeSpaceTypeSizeUnit");
            this.lblFreeSpaceTypeSizeUnit.Name = "lblFreeSpaceTypeSizeUnit";
            // 
            // rdoFreeSpaceTypeSize
            // 
            this.rdoFreeSpaceTypeSize.AccessibleDescription = null;
            this.rdoFreeSpaceTypeSize.AccessibleName = null;
            resources.ApplyResources(this.rdoFreeSpaceTypeSize, "rdoFreeSpaceTypeSize");
            this.rdoFreeSpaceTypeSize.BackgroundImage = null;
            this.rdoFreeSpaceTypeSize.BoolValue = false;
            this.rdoFreeSpaceTypeSize.Name = "rdoFreeSpaceTypeSize";
            this.rdoFreeSpaceTypeSize.TabStop = true;
            this.rdoFreeSpaceTypeSize.UseVisualStyleBackColor = true;
            this.rdoFreeSpaceTypeSize.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoFreeSpaceTypePercent
            // 
            this.rdoFreeSpaceTypePercent.AccessibleDescription = null;
            this.rdoFreeSpaceTypePercent.AccessibleName = null;
            resources.ApplyResources(this.rdoFreeSpaceTypePercent, "rdoFreeSpaceTypePercent");
            this.rdoFreeSpaceTypePercent.BackgroundImage = null;
            this.rdoFreeSpaceTypePercent.BoolValue = false;
            this.rdoFreeSpaceTypePercent.Name = "rdoFreeSpaceTypePercent";
            this.rdoFreeSpaceTypePercent.TabStop = true;
            this.rdoFreeSpaceTypePercent.UseVisualStyleBackColor = true;
            this.rdoFreeSpaceTypePercent.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtFreeSpaceTypePercent
            // 
            this.txtFreeSpaceTypePercent.AccessibleDescription = null;
            this.txtFreeSpaceTypePercent.AccessibleName = null;
            resources.ApplyResources(this.txtFreeSpaceTypePercent, "txtFreeSpaceTypePercent");
            this.txtFreeSpaceTypePercent.BackgroundImage = null;
            this.txtFreeSpaceTypePercent.IntValue = 0;
            this.txtFreeSpaceTypePercent.IsRequired = true;
            this.txtFreeSpaceTypePercent.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtFreeSpaceTypePercent.Max = 50;
            this.txtFreeSpaceTypePercent.Min = 10;
            this.txtFreeSpaceTypePercent.Name = "txtFreeSpaceTypePercent";
            this.txtFreeSpaceTypePercent.StringValue = "";
            this.txtFreeSpaceTypePercent.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblFreeSpaceTypePercentUnit
            // 
            this.lblFreeSpaceTypePercentUnit.AccessibleDescription = null;
            this.lblFreeSpaceTypePercentUnit.AccessibleName = null;
            resources.ApplyResources(this.lblFreeSpaceTypePercentUnit, "lblFreeSpaceTypePercentUnit");
            this.lblFreeSpaceTypePercentUnit.Name = "lblFreeSpaceTypePercentUnit";
            // 
            // SystemCompactFlashControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.txtFreeSpaceTypePercent);
            this.Controls.Add(this.lblFreeSpaceTypePercentUnit);
            this.Controls.Add(this.txtFreeSpaceTypeSize);
            this.Controls.Add(this.lblFreeSpaceTypeSizeUnit);
            this.Controls.Add(this.rdoFreeSpaceTypeSize);
            this.Controls.Add(this.rdoFreeSpaceTypePercent);
            this.Controls.Add(this.lblFreeSpace);
            this.Controls.Add(this.chkFreeSpace);
            this.Controls.Add(this.lblSystemCompactFlashTitle);
            this.Name = "SystemCompactFlashControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSystemCompactFlashTitle;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox chkFreeSpace;
        private System.Windows.Forms.Label lblFreeSpace;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox txtFreeSpaceTypeSize;
        private System.Windows.Forms.Label lblFreeSpaceTypeSizeUnit;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoFreeSpaceTypeSize;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoFreeSpaceTypePercent;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox txtFreeSpaceTypePercent;
        private System.Windows.Forms.Label lblFreeSpaceTypePercentUnit;
    }
}
