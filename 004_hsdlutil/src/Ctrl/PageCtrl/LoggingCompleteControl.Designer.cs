namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
	partial class LoggingCompleteControl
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingCompleteControl));
			this.lblLoggingCompleteTitle = new System.Windows.Forms.Label();
			this.lblLoggingName = new System.Windows.Forms.Label();
			this.lblLoggingComplete = new System.Windows.Forms.Label();
			this.txtLoggingName = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomTextBox();
			this.SuspendLayout();
			// 
			// lblLoggingCompleteTitle
			// 
			resources.ApplyResources(this.lblLoggingCompleteTitle, "lblLoggingCompleteTitle");
			this.lblLoggingCompleteTitle.Name = "lblLoggingCompleteTitle";
			// 
			// lblLoggingName
			// 
			resources.ApplyResources(this.lblLoggingName, "lblLoggingName");
			this.lblLoggingName.Name = "lblLoggingName";
			// 
			// lblLoggingComplete
			// 
			resources.ApplyResources(this.lblLoggingComplete, "lblLoggingComplete");
			this.lblLoggingComplete.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblLoggingComplete.Name = "lblLoggingComplete";
			// 
			// txtLoggingName
			// 
			resources.ApplyResources(this.txtLoggingName, "txtLoggingName");
			this.txtLoggingName.IsRequired = true;
			this.txtLoggingName.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.txtLoggingName.Name = "txtLoggingName";
			this.txtLoggingName.StringValue = "";
			this.txtLoggingName.TextChanged += new System.EventHandler(this.DataChanged);
			// 
			// LoggingCompleteControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.txtLoggingName);
			this.Controls.Add(this.lblLoggingName);
			this.Controls.Add(this.lblLoggingComplete);
			this.Controls.Add(this.lblLoggingCompleteTitle);
			resources.ApplyResources(this, "$this");
			this.Name = "LoggingCompleteControl";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblLoggingCompleteTitle;
		private System.Windows.Forms.Label lblLoggingName;
		private System.Windows.Forms.Label lblLoggingComplete;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomTextBox txtLoggingName;
	}
}
