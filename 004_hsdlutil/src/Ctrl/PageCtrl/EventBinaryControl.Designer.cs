using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
    partial class EventBinaryControl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。 
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false です。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventBinaryControl));
            this.grpDataName = new System.Windows.Forms.GroupBox();
            this.chkDataNameOutput = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.lblDataName = new System.Windows.Forms.Label();
            this.grpEventName = new System.Windows.Forms.GroupBox();
            this.lblRecordEventNameOutput = new System.Windows.Forms.Label();
            this.chkRecordEventNameOutput = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.chkHeaderEventNameOutput = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.lblHeaderEventNameOutput = new System.Windows.Forms.Label();
            this.lblEventName = new System.Windows.Forms.Label();
            this.grpDate = new System.Windows.Forms.GroupBox();
            this.lblEventLoggingUnitTypeNanoSecond = new System.Windows.Forms.Label();
            this.lblEventLoggingUnitTypeSecond = new System.Windows.Forms.Label();
            this.rdoUnitTypeNanoSecond = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoUnitTypeSecond = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.lblDate = new System.Windows.Forms.Label();
            this.lblLogginBinaryEventTitle = new System.Windows.Forms.Label();
            this.grpComment = new System.Windows.Forms.GroupBox();
            this.chkCommentOutput = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.lblComment = new System.Windows.Forms.Label();
            this.grpDataName.SuspendLayout();
            this.grpEventName.SuspendLayout();
            this.grpDate.SuspendLayout();
            this.grpComment.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDataName
            // 
            this.grpDataName.Controls.Add(this.chkDataNameOutput);
            this.grpDataName.Controls.Add(this.lblDataName);
            resources.ApplyResources(this.grpDataName, "grpDataName");
            this.grpDataName.Name = "grpDataName";
            this.grpDataName.TabStop = false;
            // 
            // chkDataNameOutput
            // 
            resources.ApplyResources(this.chkDataNameOutput, "chkDataNameOutput");
            this.chkDataNameOutput.BoolValue = false;
            this.chkDataNameOutput.Name = "chkDataNameOutput";
            this.chkDataNameOutput.UseVisualStyleBackColor = true;
            this.chkDataNameOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblDataName
            // 
            resources.ApplyResources(this.lblDataName, "lblDataName");
            this.lblDataName.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblDataName.Name = "lblDataName";
            // 
            // grpEventName
            // 
            this.grpEventName.Controls.Add(this.lblRecordEventNameOutput);
            this.grpEventName.Controls.Add(this.chkRecordEventNameOutput);
            this.grpEventName.Controls.Add(this.chkHeaderEventNameOutput);
            this.grpEventName.Controls.Add(this.lblHeaderEventNameOutput);
            this.grpEventName.Controls.Add(this.lblEventName);
            resources.ApplyResources(this.grpEventName, "grpEventName");
            this.grpEventName.Name = "grpEventName";
            this.grpEventName.TabStop = false;
            // 
            // lblRecordEventNameOutput
            // 
            resources.ApplyResources(this.lblRecordEventNameOutput, "lblRecordEventNameOutput");
            this.lblRecordEventNameOutput.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblRecordEventNameOutput.Name = "lblRecordEventNameOutput";
            // 
            // chkRecordEventNameOutput
            // 
            resources.ApplyResources(this.chkRecordEventNameOutput, "chkRecordEventNameOutput");
            this.chkRecordEventNameOutput.BoolValue = false;
            this.chkRecordEventNameOutput.Name = "chkRecordEventNameOutput";
            this.chkRecordEventNameOutput.UseVisualStyleBackColor = true;
            this.chkRecordEventNameOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // chkHeaderEventNameOutput
            // 
            resources.ApplyResources(this.chkHeaderEventNameOutput, "chkHeaderEventNameOutput");
            this.chkHeaderEventNameOutput.BoolValue = false;
            this.chkHeaderEventNameOutput.Name = "chkHeaderEventNameOutput";
            this.chkHeaderEventNameOutput.UseVisualStyleBackColor = true;
            this.chkHeaderEventNameOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblHeaderEventNameOutput
            // 
            resources.ApplyResources(this.lblHeaderEventNameOutput, "lblHeaderEventNameOutput");
            this.lblHeaderEventNameOutput.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblHeaderEventNameOutput.Name = "lblHeaderEventNameOutput";
            // 
            // lblEventName
            // 
            resources.ApplyResources(this.lblEventName, "lblEventName");
            this.lblEventName.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblEventName.Name = "lblEventName";
            // 
            // grpDate
            // 
            this.grpDate.Controls.Add(this.lblEventLoggingUnitTypeNanoSecond);
            this.grpDate.Controls.Add(this.lblEventLoggingUnitTypeSecond);
            this.grpDate.Controls.Add(this.rdoUnitTypeNanoSecond);
            this.grpDate.Controls.Add(this.rdoUnitTypeSecond);
            this.grpDate.Controls.Add(this.lblDate);
            resources.ApplyResources(this.grpDate, "grpDate");
            this.grpDate.Name = "grpDate";
            this.grpDate.TabStop = false;
            // 
            // lblEventLoggingUnitTypeNanoSecond
            // 
            resources.ApplyResources(this.lblEventLoggingUnitTypeNanoSecond, "lblEventLoggingUnitTypeNanoSecond");
            this.lblEventLoggingUnitTypeNanoSecond.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblEventLoggingUnitTypeNanoSecond.Name = "lblEventLoggingUnitTypeNanoSecond";
            // 
            // lblEventLoggingUnitTypeSecond
            // 
            resources.ApplyResources(this.lblEventLoggingUnitTypeSecond, "lblEventLoggingUnitTypeSecond");
            this.lblEventLoggingUnitTypeSecond.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblEventLoggingUnitTypeSecond.Name = "lblEventLoggingUnitTypeSecond";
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
            // lblDate
            // 
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblDate.Name = "lblDate";
            // 
            // lblLogginBinaryEventTitle
            // 
            resources.ApplyResources(this.lblLogginBinaryEventTitle, "lblLogginBinaryEventTitle");
            this.lblLogginBinaryEventTitle.Name = "lblLogginBinaryEventTitle";
            // 
            // grpComment
            // 
            this.grpComment.Controls.Add(this.chkCommentOutput);
            this.grpComment.Controls.Add(this.lblComment);
            resources.ApplyResources(this.grpComment, "grpComment");
            this.grpComment.Name = "grpComment";
            this.grpComment.TabStop = false;
            // 
            // chkCommentOutput
            // 
            resources.ApplyResources(this.chkCommentOutput, "chkCommentOutput");
            this.chkCommentOutput.BoolValue = false;
            this.chkCommentOutput.Name = "chkCommentOutput";
            this.chkCommentOutput.UseVisualStyleBackColor = true;
            this.chkCommentOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblComment
            // 
            resources.ApplyResources(this.lblComment, "lblComment");
            this.lblComment.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblComment.Name = "lblComment";
            // 
            // EventBinaryControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpComment);
            this.Controls.Add(this.grpDataName);
            this.Controls.Add(this.grpEventName);
            this.Controls.Add(this.grpDate);
            this.Controls.Add(this.lblLogginBinaryEventTitle);
            resources.ApplyResources(this, "$this");
            this.Name = "EventBinaryControl";
            this.Load += new System.EventHandler(this.EventBinaryControl_Load);
            this.grpDataName.ResumeLayout(false);
            this.grpDataName.PerformLayout();
            this.grpEventName.ResumeLayout(false);
            this.grpEventName.PerformLayout();
            this.grpDate.ResumeLayout(false);
            this.grpDate.PerformLayout();
            this.grpComment.ResumeLayout(false);
            this.grpComment.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox grpDataName;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox chkDataNameOutput;
        private System.Windows.Forms.Label lblDataName;
        private System.Windows.Forms.GroupBox grpEventName;
        private System.Windows.Forms.Label lblRecordEventNameOutput;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox chkRecordEventNameOutput;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox chkHeaderEventNameOutput;
        private System.Windows.Forms.Label lblHeaderEventNameOutput;
        private System.Windows.Forms.Label lblEventName;
        private System.Windows.Forms.GroupBox grpDate;
        private System.Windows.Forms.Label lblEventLoggingUnitTypeNanoSecond;
        private System.Windows.Forms.Label lblEventLoggingUnitTypeSecond;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoUnitTypeNanoSecond;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoUnitTypeSecond;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblLogginBinaryEventTitle;
        private System.Windows.Forms.GroupBox grpComment;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox chkCommentOutput;
        private System.Windows.Forms.Label lblComment;
    }
}
