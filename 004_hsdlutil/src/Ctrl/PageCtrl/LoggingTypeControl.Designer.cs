#region

using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;

#endregion

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
    public partial class LoggingTypeControl : PageControl
    {
        //---------------------------------
        // メンバー変数：定数

        private const ushort CLASS_CODE = 1294;

        // デザイナー用
	    protected override void Dispose(bool disposing)
		{
	        if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
	        base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingTypeControl));
            this.lblLoggingTypeTitle = new System.Windows.Forms.Label();
            this.grpLoggingFileType = new System.Windows.Forms.GroupBox();
            this.lblLoggingFileType = new System.Windows.Forms.Label();
            this.rdoLoggingFileTypeCsv = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(components);
            this.rdoLoggingFileTypeBinary = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(components);
            this.grpLoggingType = new System.Windows.Forms.GroupBox();
            this.rdoLoggingTypeAlways = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(components);
            this.rdoLoggingTypeTrigger = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(components);
            this.lblLoggingType = new System.Windows.Forms.Label();
            this.lblLoggingTypeAlways = new System.Windows.Forms.Label();
            this.lblLoggingTypeTrigger = new System.Windows.Forms.Label();
            this.grpLoggingFileType.SuspendLayout();
            this.grpLoggingType.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLoggingTypeTitle
            // 
            resources.ApplyResources(this.lblLoggingTypeTitle, "lblLoggingTypeTitle");
            this.lblLoggingTypeTitle.Name = "lblLoggingTypeTitle";
            // 
            // grpLoggingFileType
            // 
            this.grpLoggingFileType.Controls.Add(this.lblLoggingFileType);
            this.grpLoggingFileType.Controls.Add(this.rdoLoggingFileTypeCsv);
            this.grpLoggingFileType.Controls.Add(this.rdoLoggingFileTypeBinary);
            resources.ApplyResources(this.grpLoggingFileType, "grpLoggingFileType");
            this.grpLoggingFileType.Name = "grpLoggingFileType";
            this.grpLoggingFileType.TabStop = false;
            // 
            // lblLoggingFileType
            // 
            resources.ApplyResources(this.lblLoggingFileType, "lblLoggingFileType");
            this.lblLoggingFileType.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingFileType.Name = "lblLoggingFileType";
            // 
            // rdoLoggingFileTypeCsv
            // 
            resources.ApplyResources(this.rdoLoggingFileTypeCsv, "rdoLoggingFileTypeCsv");
            this.rdoLoggingFileTypeCsv.BoolValue = false;
            this.rdoLoggingFileTypeCsv.Name = "rdoLoggingFileTypeCsv";
            this.rdoLoggingFileTypeCsv.UseVisualStyleBackColor = true;
            this.rdoLoggingFileTypeCsv.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoLoggingFileTypeBinary
            // 
            resources.ApplyResources(this.rdoLoggingFileTypeBinary, "rdoLoggingFileTypeBinary");
            this.rdoLoggingFileTypeBinary.BoolValue = false;
            this.rdoLoggingFileTypeBinary.Name = "rdoLoggingFileTypeBinary";
            this.rdoLoggingFileTypeBinary.UseVisualStyleBackColor = true;
            this.rdoLoggingFileTypeBinary.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // grpLoggingType
            // 
            this.grpLoggingType.Controls.Add(this.rdoLoggingTypeAlways);
            this.grpLoggingType.Controls.Add(this.rdoLoggingTypeTrigger);
            this.grpLoggingType.Controls.Add(this.lblLoggingType);
            this.grpLoggingType.Controls.Add(this.lblLoggingTypeAlways);
            this.grpLoggingType.Controls.Add(this.lblLoggingTypeTrigger);
            resources.ApplyResources(this.grpLoggingType, "grpLoggingType");
            this.grpLoggingType.Name = "grpLoggingType";
            this.grpLoggingType.TabStop = false;
            // 
            // rdoLoggingTypeAlways
            // 
            resources.ApplyResources(this.rdoLoggingTypeAlways, "rdoLoggingTypeAlways");
            this.rdoLoggingTypeAlways.BoolValue = false;
            this.rdoLoggingTypeAlways.Name = "rdoLoggingTypeAlways";
            this.rdoLoggingTypeAlways.UseVisualStyleBackColor = true;
            this.rdoLoggingTypeAlways.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoLoggingTypeTrigger
            // 
            resources.ApplyResources(this.rdoLoggingTypeTrigger, "rdoLoggingTypeTrigger");
            this.rdoLoggingTypeTrigger.BoolValue = false;
            this.rdoLoggingTypeTrigger.Name = "rdoLoggingTypeTrigger";
            this.rdoLoggingTypeTrigger.UseVisualStyleBackColor = true;
            this.rdoLoggingTypeTrigger.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblLoggingType
            // 
            resources.ApplyResources(this.lblLoggingType, "lblLoggingType");
            this.lblLoggingType.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingType.Name = "lblLoggingType";
            // 
            // lblLoggingTypeAlways
            // 
            resources.ApplyResources(this.lblLoggingTypeAlways, "lblLoggingTypeAlways");
            this.lblLoggingTypeAlways.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingTypeAlways.Name = "lblLoggingTypeAlways";
            // 
            // lblLoggingTypeTrigger
            // 
            resources.ApplyResources(this.lblLoggingTypeTrigger, "lblLoggingTypeTrigger");
            this.lblLoggingTypeTrigger.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingTypeTrigger.Name = "lblLoggingTypeTrigger";
            // 
            // LoggingTypeControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblLoggingTypeTitle);
            this.Controls.Add(this.grpLoggingFileType);
            this.Controls.Add(this.grpLoggingType);
            resources.ApplyResources(this, "$this");
            this.Name = "LoggingTypeControl";
            this.grpLoggingFileType.ResumeLayout(false);
            this.grpLoggingFileType.PerformLayout();
            this.grpLoggingType.ResumeLayout(false);
            this.grpLoggingType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //---------------------------------
        // メンバー変数：部品

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblLoggingTypeTitle;
        private System.Windows.Forms.GroupBox grpLoggingFileType;
        private System.Windows.Forms.Label lblLoggingFileType;
        private System.Windows.Forms.GroupBox grpLoggingType;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoLoggingTypeAlways;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoLoggingTypeTrigger;
        private System.Windows.Forms.Label lblLoggingType;
        private System.Windows.Forms.Label lblLoggingTypeAlways;
        private System.Windows.Forms.Label lblLoggingTypeTrigger;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoLoggingFileTypeBinary;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoLoggingFileTypeCsv;

        //---------------------------------
        // メンバー変数：データ

        private LoggingType loggingTypeBk = LoggingType.Always;	 // 変更前のloggingType値
        private FileType fileTypeBk = FileType.Csv;	 // 変更前のfileType値

        //----------------
        // イベント

        // LoggingType変更イベント
        public event LoggingTypeEventHandler LoggingTypeChanged;
        public delegate void LoggingTypeEventHandler(LoggingType loggingType, FileTypeData fileTypeData);

        // LoggingFileType変更イベント
        public event LoggingTypeEventHandler LoggingFileTypeChanged;
    }
}
