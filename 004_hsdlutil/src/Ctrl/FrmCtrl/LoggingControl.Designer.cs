namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl {
    partial class LoggingControl {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingControl));
            this.btnDevice = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.tabPageLoggingComplete = new System.Windows.Forms.TabPage();
            this.ctrlLoggingComplete = new GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.LoggingCompleteControl();
            this.tabPageLoggingSave = new System.Windows.Forms.TabPage();
            this.ctrlLoggingSave = new GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.LoggingSaveControl();
            this.tabPageLoggingBinary = new System.Windows.Forms.TabPage();
            this.ctrlLoggingBinaryTrigger = new GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.LoggingBinaryControl();
            this.tabPageLoggingCsv = new System.Windows.Forms.TabPage();
            this.ctrlLoggingCsv = new GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.LoggingCsvControl();
            this.tabPageLoggingLine = new System.Windows.Forms.TabPage();
            this.ctrlLoggingLine = new GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.LoggingLineControl();
            this.tabPageLoggingFilter = new System.Windows.Forms.TabPage();
            this.ctrlLoggingFilter = new GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.LoggingFilterControl();
            this.tabPageLoggingTrigger = new System.Windows.Forms.TabPage();
            this.ctrlLoggingTrigger = new GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.LoggingTriggerControl();
            this.tabPageLoggingData = new System.Windows.Forms.TabPage();
            this.ctrlLoggingData = new GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.LoggingDataControl();
            this.tabPageLoggingInterval = new System.Windows.Forms.TabPage();
            this.ctrlLoggingInterval = new GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.LoggingIntervalControl();
            this.tabPageLoggingType = new System.Windows.Forms.TabPage();
            this.ctrlLoggingType = new GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.LoggingTypeControl();
            this.tabPages = new System.Windows.Forms.TabControl();
            this.tabPageLoggingComplete.SuspendLayout();
            this.tabPageLoggingSave.SuspendLayout();
            this.tabPageLoggingBinary.SuspendLayout();
            this.tabPageLoggingCsv.SuspendLayout();
            this.tabPageLoggingLine.SuspendLayout();
            this.tabPageLoggingFilter.SuspendLayout();
            this.tabPageLoggingTrigger.SuspendLayout();
            this.tabPageLoggingData.SuspendLayout();
            this.tabPageLoggingInterval.SuspendLayout();
            this.tabPageLoggingType.SuspendLayout();
            this.tabPages.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDevice
            // 
            resources.ApplyResources(this.btnDevice, "btnDevice");
            this.btnDevice.Name = "btnDevice";
            this.btnDevice.UseVisualStyleBackColor = true;
            this.btnDevice.Click += new System.EventHandler(this.btnDevice_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // tabPageLoggingComplete
            // 
            this.tabPageLoggingComplete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingComplete.Controls.Add(this.ctrlLoggingComplete);
            resources.ApplyResources(this.tabPageLoggingComplete, "tabPageLoggingComplete");
            this.tabPageLoggingComplete.Name = "tabPageLoggingComplete";
            this.tabPageLoggingComplete.UseVisualStyleBackColor = true;
            // 
            // ctrlLoggingComplete
            // 
            resources.ApplyResources(this.ctrlLoggingComplete, "ctrlLoggingComplete");
            this.ctrlLoggingComplete.Name = "ctrlLoggingComplete";
            // 
            // tabPageLoggingSave
            // 
            this.tabPageLoggingSave.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingSave.Controls.Add(this.ctrlLoggingSave);
            resources.ApplyResources(this.tabPageLoggingSave, "tabPageLoggingSave");
            this.tabPageLoggingSave.Name = "tabPageLoggingSave";
            this.tabPageLoggingSave.UseVisualStyleBackColor = true;
            // 
            // ctrlLoggingSave
            // 
            resources.ApplyResources(this.ctrlLoggingSave, "ctrlLoggingSave");
            this.ctrlLoggingSave.Name = "ctrlLoggingSave";
            // 
            // tabPageLoggingBinary
            // 
            this.tabPageLoggingBinary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingBinary.Controls.Add(this.ctrlLoggingBinaryTrigger);
            resources.ApplyResources(this.tabPageLoggingBinary, "tabPageLoggingBinary");
            this.tabPageLoggingBinary.Name = "tabPageLoggingBinary";
            this.tabPageLoggingBinary.UseVisualStyleBackColor = true;
            // 
            // ctrlLoggingBinaryTrigger
            // 
            resources.ApplyResources(this.ctrlLoggingBinaryTrigger, "ctrlLoggingBinaryTrigger");
            this.ctrlLoggingBinaryTrigger.Name = "ctrlLoggingBinaryTrigger";
            // 
            // tabPageLoggingCsv
            // 
            this.tabPageLoggingCsv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingCsv.Controls.Add(this.ctrlLoggingCsv);
            resources.ApplyResources(this.tabPageLoggingCsv, "tabPageLoggingCsv");
            this.tabPageLoggingCsv.Name = "tabPageLoggingCsv";
            this.tabPageLoggingCsv.UseVisualStyleBackColor = true;
            // 
            // ctrlLoggingCsv
            // 
            resources.ApplyResources(this.ctrlLoggingCsv, "ctrlLoggingCsv");
            this.ctrlLoggingCsv.Name = "ctrlLoggingCsv";
            // 
            // tabPageLoggingLine
            // 
            this.tabPageLoggingLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingLine.Controls.Add(this.ctrlLoggingLine);
            resources.ApplyResources(this.tabPageLoggingLine, "tabPageLoggingLine");
            this.tabPageLoggingLine.Name = "tabPageLoggingLine";
            this.tabPageLoggingLine.UseVisualStyleBackColor = true;
            // 
            // ctrlLoggingLine
            // 
            resources.ApplyResources(this.ctrlLoggingLine, "ctrlLoggingLine");
            this.ctrlLoggingLine.Name = "ctrlLoggingLine";
            // 
            // tabPageLoggingFilter
            // 
            this.tabPageLoggingFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingFilter.Controls.Add(this.ctrlLoggingFilter);
            resources.ApplyResources(this.tabPageLoggingFilter, "tabPageLoggingFilter");
            this.tabPageLoggingFilter.Name = "tabPageLoggingFilter";
            this.tabPageLoggingFilter.UseVisualStyleBackColor = true;
            // 
            // ctrlLoggingFilter
            // 
            resources.ApplyResources(this.ctrlLoggingFilter, "ctrlLoggingFilter");
            this.ctrlLoggingFilter.Name = "ctrlLoggingFilter";
            // 
            // tabPageLoggingTrigger
            // 
            this.tabPageLoggingTrigger.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingTrigger.Controls.Add(this.ctrlLoggingTrigger);
            resources.ApplyResources(this.tabPageLoggingTrigger, "tabPageLoggingTrigger");
            this.tabPageLoggingTrigger.Name = "tabPageLoggingTrigger";
            this.tabPageLoggingTrigger.UseVisualStyleBackColor = true;
            // 
            // ctrlLoggingTrigger
            // 
            resources.ApplyResources(this.ctrlLoggingTrigger, "ctrlLoggingTrigger");
            this.ctrlLoggingTrigger.Name = "ctrlLoggingTrigger";
            // 
            // tabPageLoggingData
            // 
            this.tabPageLoggingData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingData.Controls.Add(this.ctrlLoggingData);
            resources.ApplyResources(this.tabPageLoggingData, "tabPageLoggingData");
            this.tabPageLoggingData.Name = "tabPageLoggingData";
            this.tabPageLoggingData.UseVisualStyleBackColor = true;
            // 
            // ctrlLoggingData
            // 
            resources.ApplyResources(this.ctrlLoggingData, "ctrlLoggingData");
            this.ctrlLoggingData.Name = "ctrlLoggingData";
            // 
            // tabPageLoggingInterval
            // 
            this.tabPageLoggingInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingInterval.Controls.Add(this.ctrlLoggingInterval);
            resources.ApplyResources(this.tabPageLoggingInterval, "tabPageLoggingInterval");
            this.tabPageLoggingInterval.Name = "tabPageLoggingInterval";
            this.tabPageLoggingInterval.UseVisualStyleBackColor = true;
            // 
            // ctrlLoggingInterval
            // 
            resources.ApplyResources(this.ctrlLoggingInterval, "ctrlLoggingInterval");
            this.ctrlLoggingInterval.Name = "ctrlLoggingInterval";
            // 
            // tabPageLoggingType
            // 
            this.tabPageLoggingType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingType.Controls.Add(this.ctrlLoggingType);
            resources.ApplyResources(this.tabPageLoggingType, "tabPageLoggingType");
            this.tabPageLoggingType.Name = "tabPageLoggingType";
            this.tabPageLoggingType.UseVisualStyleBackColor = true;
            // 
            // ctrlLoggingType
            // 
            resources.ApplyResources(this.ctrlLoggingType, "ctrlLoggingType");
            this.ctrlLoggingType.Name = "ctrlLoggingType";
            this.ctrlLoggingType.LoggingFileTypeChanged += new GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.LoggingTypeControl.LoggingTypeEventHandler(this.ctrlLoggingType_LoggingFileTypeChanged);
            this.ctrlLoggingType.LoggingTypeChanged += new GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.LoggingTypeControl.LoggingTypeEventHandler(this.ctrlLoggingType_LoggingTypeChanged);
            // 
            // tabPages
            // 
            resources.ApplyResources(this.tabPages, "tabPages");
            this.tabPages.Controls.Add(this.tabPageLoggingType);
            this.tabPages.Controls.Add(this.tabPageLoggingInterval);
            this.tabPages.Controls.Add(this.tabPageLoggingData);
            this.tabPages.Controls.Add(this.tabPageLoggingTrigger);
            this.tabPages.Controls.Add(this.tabPageLoggingFilter);
            this.tabPages.Controls.Add(this.tabPageLoggingLine);
            this.tabPages.Controls.Add(this.tabPageLoggingCsv);
            this.tabPages.Controls.Add(this.tabPageLoggingBinary);
            this.tabPages.Controls.Add(this.tabPageLoggingSave);
            this.tabPages.Controls.Add(this.tabPageLoggingComplete);
            this.tabPages.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabPages.Name = "tabPages";
            this.tabPages.SelectedIndex = 0;
            this.tabPages.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabPages_Selecting);
            this.tabPages.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabPages_Selected);
            this.tabPages.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabPages_DrawItem);
            // 
            // LoggingControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnDevice);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tabPages);
            resources.ApplyResources(this, "$this");
            this.Name = "LoggingControl";
            this.tabPageLoggingComplete.ResumeLayout(false);
            this.tabPageLoggingSave.ResumeLayout(false);
            this.tabPageLoggingBinary.ResumeLayout(false);
            this.tabPageLoggingCsv.ResumeLayout(false);
            this.tabPageLoggingLine.ResumeLayout(false);
            this.tabPageLoggingFilter.ResumeLayout(false);
            this.tabPageLoggingTrigger.ResumeLayout(false);
            this.tabPageLoggingData.ResumeLayout(false);
            this.tabPageLoggingInterval.ResumeLayout(false);
            this.tabPageLoggingType.ResumeLayout(false);
            this.tabPages.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnDevice;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TabPage tabPageLoggingComplete;
        private System.Windows.Forms.TabPage tabPageLoggingSave;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.LoggingSaveControl ctrlLoggingSave;
        private System.Windows.Forms.TabPage tabPageLoggingBinary;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.LoggingBinaryControl ctrlLoggingBinaryTrigger;
        private System.Windows.Forms.TabPage tabPageLoggingCsv;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.LoggingCsvControl ctrlLoggingCsv;
        private System.Windows.Forms.TabPage tabPageLoggingLine;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.LoggingLineControl ctrlLoggingLine;
        private System.Windows.Forms.TabPage tabPageLoggingFilter;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.LoggingFilterControl ctrlLoggingFilter;
        private System.Windows.Forms.TabPage tabPageLoggingTrigger;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.LoggingTriggerControl ctrlLoggingTrigger;
        private System.Windows.Forms.TabPage tabPageLoggingData;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.LoggingDataControl ctrlLoggingData;
        private System.Windows.Forms.TabPage tabPageLoggingInterval;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.LoggingIntervalControl ctrlLoggingInterval;
        private System.Windows.Forms.TabPage tabPageLoggingType;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.LoggingTypeControl ctrlLoggingType;
        private System.Windows.Forms.TabControl tabPages;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.LoggingCompleteControl ctrlLoggingComplete;
    }
}
