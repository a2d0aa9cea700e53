namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
	partial class LoggingBinaryControl
	{
		private const ushort CLASS_CODE = 1282;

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

		#region コンポーネント デザイナで生成されたコード

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingBinaryControl));
			this.grpTrigger = new System.Windows.Forms.GroupBox();
			this.chkTriggerOutput = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
			this.lblTrigger = new System.Windows.Forms.Label();
			this.grpDate = new System.Windows.Forms.GroupBox();
			this.lblDate = new System.Windows.Forms.Label();
			this.chkDateOutput = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
			this.lblUnitTypeNanoSecond = new System.Windows.Forms.Label();
			this.lblUnitTypeSecond = new System.Windows.Forms.Label();
			this.rdoUnitTypeNanoSecond = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.rdoUnitTypeSecond = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.lblLoggingBinaryTriggerTitle = new System.Windows.Forms.Label();
			this.grpIndex = new System.Windows.Forms.GroupBox();
			this.chkIndexOutput = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
			this.lblIndex = new System.Windows.Forms.Label();
			this.grpTrigger.SuspendLayout();
			this.grpDate.SuspendLayout();
			this.grpIndex.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpTrigger
			// 
			this.grpTrigger.Controls.Add(this.chkTriggerOutput);
			this.grpTrigger.Controls.Add(this.lblTrigger);
			resources.ApplyResources(this.grpTrigger, "grpTrigger");
			this.grpTrigger.Name = "grpTrigger";
			this.grpTrigger.TabStop = false;
			// 
			// chkTriggerOutput
			// 
			resources.ApplyResources(this.chkTriggerOutput, "chkTriggerOutput");
			this.chkTriggerOutput.BoolValue = false;
			this.chkTriggerOutput.Name = "chkTriggerOutput";
			this.chkTriggerOutput.UseVisualStyleBackColor = true;
			this.chkTriggerOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// lblTrigger
			// 
			resources.ApplyResources(this.lblTrigger, "lblTrigger");
			this.lblTrigger.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblTrigger.Name = "lblTrigger";
			// 
			// grpDate
			// 
			this.grpDate.Controls.Add(this.lblDate);
			this.grpDate.Controls.Add(this.chkDateOutput);
			this.grpDate.Controls.Add(this.lblUnitTypeNanoSecond);
			this.grpDate.Controls.Add(this.lblUnitTypeSecond);
			this.grpDate.Controls.Add(this.rdoUnitTypeNanoSecond);
			this.grpDate.Controls.Add(this.rdoUnitTypeSecond);
			resources.ApplyResources(this.grpDate, "grpDate");
			this.grpDate.Name = "grpDate";
			this.grpDate.TabStop = false;
			// 
			// lblDate
			// 
			resources.ApplyResources(this.lblDate, "lblDate");
			this.lblDate.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblDate.Name = "lblDate";
			// 
			// chkDateOutput
			// 
			resources.ApplyResources(this.chkDateOutput, "chkDateOutput");
			this.chkDateOutput.BoolValue = false;
			this.chkDateOutput.Name = "chkDateOutput";
			this.chkDateOutput.UseVisualStyleBackColor = true;
			this.chkDateOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// lblUnitTypeNanoSecond
			// 
			resources.ApplyResources(this.lblUnitTypeNanoSecond, "lblUnitTypeNanoSecond");
			this.lblUnitTypeNanoSecond.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblUnitTypeNanoSecond.Name = "lblUnitTypeNanoSecond";
			// 
			// lblUnitTypeSecond
			// 
			resources.ApplyResources(this.lblUnitTypeSecond, "lblUnitTypeSecond");
			this.lblUnitTypeSecond.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblUnitTypeSecond.Name = "lblUnitTypeSecond";
			// 
			// rdoUnitTypeNanoSecond
			// 
			resources.ApplyResources(this.rdoUnitTypeNanoSecond, "rdoUnitTypeNanoSecond");
			this.rdoUnitTypeNanoSecond.BoolValue = false;
			this.rdoUnitTypeNanoSecond.Name = "rdoUnitTypeNanoSecond";
			this.rdoUnitTypeNanoSecond.TabStop = true;
			this.rdoUnitTypeNanoSecond.UseVisualStyleBackColor = true;
			this.rdoUnitTypeNanoSecond.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// rdoUnitTypeSecond
			// 
			resources.ApplyResources(this.rdoUnitTypeSecond, "rdoUnitTypeSecond");
			this.rdoUnitTypeSecond.BoolValue = false;
			this.rdoUnitTypeSecond.Name = "rdoUnitTypeSecond";
			this.rdoUnitTypeSecond.TabStop = true;
			this.rdoUnitTypeSecond.UseVisualStyleBackColor = true;
			this.rdoUnitTypeSecond.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// lblLoggingBinaryTriggerTitle
			// 
			resources.ApplyResources(this.lblLoggingBinaryTriggerTitle, "lblLoggingBinaryTriggerTitle");
			this.lblLoggingBinaryTriggerTitle.Name = "lblLoggingBinaryTriggerTitle";
			// 
			// grpIndex
			// 
			this.grpIndex.Controls.Add(this.chkIndexOutput);
			this.grpIndex.Controls.Add(this.lblIndex);
			resources.ApplyResources(this.grpIndex, "grpIndex");
			this.grpIndex.Name = "grpIndex";
			this.grpIndex.TabStop = false;
			// 
			// chkIndexOutput
			// 
			resources.ApplyResources(this.chkIndexOutput, "chkIndexOutput");
			this.chkIndexOutput.BoolValue = false;
			this.chkIndexOutput.Name = "chkIndexOutput";
			this.chkIndexOutput.UseVisualStyleBackColor = true;
			this.chkIndexOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// lblIndex
			// 
			resources.ApplyResources(this.lblIndex, "lblIndex");
			this.lblIndex.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblIndex.Name = "lblIndex";
			// 
			// LoggingBinaryControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.grpIndex);
			this.Controls.Add(this.grpTrigger);
			this.Controls.Add(this.grpDate);
			this.Controls.Add(this.lblLoggingBinaryTriggerTitle);
			resources.ApplyResources(this, "$this");
			this.Name = "LoggingBinaryControl";
			this.grpTrigger.ResumeLayout(false);
			this.grpTrigger.PerformLayout();
			this.grpDate.ResumeLayout(false);
			this.grpDate.PerformLayout();
			this.grpIndex.ResumeLayout(false);
			this.grpIndex.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private System.Windows.Forms.GroupBox grpTrigger;
		private Component.CustomCheckBox chkTriggerOutput;
		private System.Windows.Forms.Label lblTrigger;
		private System.Windows.Forms.GroupBox grpDate;
		private Component.CustomCheckBox chkDateOutput;
		private System.Windows.Forms.Label lblUnitTypeNanoSecond;
		private System.Windows.Forms.Label lblUnitTypeSecond;
		private Component.CustomRadioButton rdoUnitTypeNanoSecond;
		private Component.CustomRadioButton rdoUnitTypeSecond;
		private System.Windows.Forms.Label lblLoggingBinaryTriggerTitle;
		private System.Windows.Forms.GroupBox grpIndex;
		private System.Windows.Forms.Label lblIndex;
		private Component.CustomCheckBox chkIndexOutput;
		private System.Windows.Forms.Label lblDate;
	}
}
