namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
	partial class LoggingLineControl
	{
		/// <summary>
		/// 必要なデザイナ変数
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップする
		/// </summary>
		/// <param name="disposing"></param>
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
		/// デザイナ サポートに必要なメソッド
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingLineControl));
			this.lblAfterCancelNote = new System.Windows.Forms.Label();
			this.grpTrigger = new System.Windows.Forms.GroupBox();
			this.lblTotalTriggerBufferUnit = new System.Windows.Forms.Label();
			this.lblTriggerBufferUnit = new System.Windows.Forms.Label();
			this.txtTotalTriggerBuffer = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
			this.txtTriggerBuffer = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
			this.lblTotalTriggerBuffer = new System.Windows.Forms.Label();
			this.lblTriggerBuffer = new System.Windows.Forms.Label();
			this.lblLoggingLineTitle = new System.Windows.Forms.Label();
			this.lblAfterTirggerUnit = new System.Windows.Forms.Label();
			this.lblBeforeTriggerUnit = new System.Windows.Forms.Label();
			this.lblBufferSizeUnit = new System.Windows.Forms.Label();
			this.btnMaxSetting = new System.Windows.Forms.Button();
			this.lblAfterTirgger = new System.Windows.Forms.Label();
			this.lblBeforeTrigger = new System.Windows.Forms.Label();
			this.lblBufferSize = new System.Windows.Forms.Label();
			this.txtBufferSize = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
			this.txtBeforeTrigger = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
			this.txtAfterTirgger = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
			this.rdoBuffer = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.rdoTrigger = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.grpTrigger.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblAfterCancelNote
			// 
			resources.ApplyResources(this.lblAfterCancelNote, "lblAfterCancelNote");
			this.lblAfterCancelNote.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblAfterCancelNote.Name = "lblAfterCancelNote";
			// 
			// grpTrigger
			// 
			this.grpTrigger.Controls.Add(this.lblTotalTriggerBufferUnit);
			this.grpTrigger.Controls.Add(this.lblTriggerBufferUnit);
			this.grpTrigger.Controls.Add(this.txtTotalTriggerBuffer);
			this.grpTrigger.Controls.Add(this.txtTriggerBuffer);
			this.grpTrigger.Controls.Add(this.lblTotalTriggerBuffer);
			this.grpTrigger.Controls.Add(this.lblTriggerBuffer);
			resources.ApplyResources(this.grpTrigger, "grpTrigger");
			this.grpTrigger.Name = "grpTrigger";
			this.grpTrigger.TabStop = false;
			// 
			// lblTotalTriggerBufferUnit
			// 
			resources.ApplyResources(this.lblTotalTriggerBufferUnit, "lblTotalTriggerBufferUnit");
			this.lblTotalTriggerBufferUnit.Name = "lblTotalTriggerBufferUnit";
			// 
			// lblTriggerBufferUnit
			// 
			resources.ApplyResources(this.lblTriggerBufferUnit, "lblTriggerBufferUnit");
			this.lblTriggerBufferUnit.Name = "lblTriggerBufferUnit";
			// 
			// txtTotalTriggerBuffer
			// 
			resources.ApplyResources(this.txtTotalTriggerBuffer, "txtTotalTriggerBuffer");
			this.txtTotalTriggerBuffer.IsRequired = false;
			this.txtTotalTriggerBuffer.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.txtTotalTriggerBuffer.Name = "txtTotalTriggerBuffer";
			this.txtTotalTriggerBuffer.ReadOnly = true;
			this.txtTotalTriggerBuffer.StringValue = "";
			this.txtTotalTriggerBuffer.TabStop = false;
			// 
			// txtTriggerBuffer
			// 
			resources.ApplyResources(this.txtTriggerBuffer, "txtTriggerBuffer");
			this.txtTriggerBuffer.IsRequired = false;
			this.txtTriggerBuffer.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.txtTriggerBuffer.Name = "txtTriggerBuffer";
			this.txtTriggerBuffer.ReadOnly = true;
			this.txtTriggerBuffer.StringValue = "";
			this.txtTriggerBuffer.TabStop = false;
			// 
			// lblTotalTriggerBuffer
			// 
			resources.ApplyResources(this.lblTotalTriggerBuffer, "lblTotalTriggerBuffer");
			this.lblTotalTriggerBuffer.ForeColor = System.Drawing.Color.Black;
			this.lblTotalTriggerBuffer.Name = "lblTotalTriggerBuffer";
			// 
			// lblTriggerBuffer
			// 
			resources.ApplyResources(this.lblTriggerBuffer, "lblTriggerBuffer");
			this.lblTriggerBuffer.ForeColor = System.Drawing.Color.Black;
			this.lblTriggerBuffer.Name = "lblTriggerBuffer";
			// 
			// lblLoggingLineTitle
			// 
			resources.ApplyResources(this.lblLoggingLineTitle, "lblLoggingLineTitle");
			this.lblLoggingLineTitle.Name = "lblLoggingLineTitle";
			// 
			// lblAfterTirggerUnit
			// 
			resources.ApplyResources(this.lblAfterTirggerUnit, "lblAfterTirggerUnit");
			this.lblAfterTirggerUnit.Name = "lblAfterTirggerUnit";
			// 
			// lblBeforeTriggerUnit
			// 
			resources.ApplyResources(this.lblBeforeTriggerUnit, "lblBeforeTriggerUnit");
			this.lblBeforeTriggerUnit.Name = "lblBeforeTriggerUnit";
			// 
			// lblBufferSizeUnit
			// 
			resources.ApplyResources(this.lblBufferSizeUnit, "lblBufferSizeUnit");
			this.lblBufferSizeUnit.Name = "lblBufferSizeUnit";
			// 
			// btnMaxSetting
			// 
			resources.ApplyResources(this.btnMaxSetting, "btnMaxSetting");
			this.btnMaxSetting.ForeColor = System.Drawing.Color.Black;
			this.btnMaxSetting.Name = "btnMaxSetting";
			this.btnMaxSetting.UseVisualStyleBackColor = true;
			this.btnMaxSetting.Click += new System.EventHandler(this.btnMaxSetting_Click);
			// 
			// lblAfterTirgger
			// 
			resources.ApplyResources(this.lblAfterTirgger, "lblAfterTirgger");
			this.lblAfterTirgger.ForeColor = System.Drawing.Color.Black;
			this.lblAfterTirgger.Name = "lblAfterTirgger";
			// 
			// lblBeforeTrigger
			// 
			resources.ApplyResources(this.lblBeforeTrigger, "lblBeforeTrigger");
			this.lblBeforeTrigger.ForeColor = System.Drawing.Color.Black;
			this.lblBeforeTrigger.Name = "lblBeforeTrigger";
			// 
			// lblBufferSize
			// 
			resources.ApplyResources(this.lblBufferSize, "lblBufferSize");
			this.lblBufferSize.ForeColor = System.Drawing.Color.Black;
			this.lblBufferSize.Name = "lblBufferSize";
			// 
			// txtBufferSize
			// 
			resources.ApplyResources(this.txtBufferSize, "txtBufferSize");
			this.txtBufferSize.IntValue = 0;
			this.txtBufferSize.IsRequired = true;
			this.txtBufferSize.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.txtBufferSize.Max = 65535;
			this.txtBufferSize.Min = 1;
			this.txtBufferSize.Name = "txtBufferSize";
			this.txtBufferSize.StringValue = "";
			this.txtBufferSize.TextChanged += new System.EventHandler(this.DataChanged);
			this.txtBufferSize.Validated += new System.EventHandler(this.ControlValidated);
			// 
			// txtBeforeTrigger
			// 
			resources.ApplyResources(this.txtBeforeTrigger, "txtBeforeTrigger");
			this.txtBeforeTrigger.IntValue = 0;
			this.txtBeforeTrigger.IsRequired = true;
			this.txtBeforeTrigger.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.txtBeforeTrigger.Max = 65534;
			this.txtBeforeTrigger.Min = 0;
			this.txtBeforeTrigger.Name = "txtBeforeTrigger";
			this.txtBeforeTrigger.StringValue = "";
			this.txtBeforeTrigger.TextChanged += new System.EventHandler(this.DataChanged);
			this.txtBeforeTrigger.Validated += new System.EventHandler(this.ControlValidated);
			// 
			// txtAfterTirgger
			// 
			resources.ApplyResources(this.txtAfterTirgger, "txtAfterTirgger");
			this.txtAfterTirgger.IntValue = 0;
			this.txtAfterTirgger.IsRequired = true;
			this.txtAfterTirgger.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.txtAfterTirgger.Max = 65535;
			this.txtAfterTirgger.Min = 1;
			this.txtAfterTirgger.Name = "txtAfterTirgger";
			this.txtAfterTirgger.StringValue = "";
			this.txtAfterTirgger.TextChanged += new System.EventHandler(this.DataChanged);
			this.txtAfterTirgger.Validated += new System.EventHandler(this.ControlValidated);
			// 
			// rdoBuffer
			// 
			resources.ApplyResources(this.rdoBuffer, "rdoBuffer");
			this.rdoBuffer.BoolValue = false;
			this.rdoBuffer.Name = "rdoBuffer";
			this.rdoBuffer.TabStop = true;
			this.rdoBuffer.UseVisualStyleBackColor = true;
			this.rdoBuffer.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// rdoTrigger
			// 
			resources.ApplyResources(this.rdoTrigger, "rdoTrigger");
			this.rdoTrigger.BoolValue = false;
			this.rdoTrigger.Name = "rdoTrigger";
			this.rdoTrigger.TabStop = true;
			this.rdoTrigger.UseVisualStyleBackColor = true;
			this.rdoTrigger.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// LoggingLineControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.rdoBuffer);
			this.Controls.Add(this.rdoTrigger);
			this.Controls.Add(this.txtBufferSize);
			this.Controls.Add(this.txtBeforeTrigger);
			this.Controls.Add(this.txtAfterTirgger);
			this.Controls.Add(this.lblAfterCancelNote);
			this.Controls.Add(this.lblLoggingLineTitle);
			this.Controls.Add(this.lblAfterTirggerUnit);
			this.Controls.Add(this.lblBeforeTriggerUnit);
			this.Controls.Add(this.lblBufferSizeUnit);
			this.Controls.Add(this.btnMaxSetting);
			this.Controls.Add(this.lblAfterTirgger);
			this.Controls.Add(this.lblBeforeTrigger);
			this.Controls.Add(this.lblBufferSize);
			this.Controls.Add(this.grpTrigger);
			resources.ApplyResources(this, "$this");
			this.Name = "LoggingLineControl";
			this.grpTrigger.ResumeLayout(false);
			this.grpTrigger.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblAfterCancelNote;
		private System.Windows.Forms.GroupBox grpTrigger;
		private System.Windows.Forms.Label lblTotalTriggerBufferUnit;
		private System.Windows.Forms.Label lblTriggerBufferUnit;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox txtTotalTriggerBuffer;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox txtTriggerBuffer;
		private System.Windows.Forms.Label lblTotalTriggerBuffer;
		private System.Windows.Forms.Label lblTriggerBuffer;
		private System.Windows.Forms.Label lblLoggingLineTitle;
		private System.Windows.Forms.Label lblAfterTirggerUnit;
		private System.Windows.Forms.Label lblBeforeTriggerUnit;
		private System.Windows.Forms.Label lblBufferSizeUnit;
		private System.Windows.Forms.Button btnMaxSetting;
		private System.Windows.Forms.Label lblAfterTirgger;
		private System.Windows.Forms.Label lblBeforeTrigger;
		private System.Windows.Forms.Label lblBufferSize;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox txtAfterTirgger;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox txtBeforeTrigger;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox txtBufferSize;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoBuffer;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoTrigger;
	}
}
