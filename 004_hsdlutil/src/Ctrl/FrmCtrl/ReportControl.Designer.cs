namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl
{
    partial class ReportControl
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnDevice;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnOk;

        private System.Windows.Forms.TabControl tabPages;
        private System.Windows.Forms.TabPage tabPageReportInterval;
        private System.Windows.Forms.TabPage tabPageReportLayout;
        private System.Windows.Forms.TabPage tabPageReportTrigger;
        private System.Windows.Forms.TabPage tabPageReportFilter;
        private System.Windows.Forms.TabPage tabPageReportSave;
        private System.Windows.Forms.TabPage tabPageReportComplete;

        private GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.ReportIntervalControl ctrlReportInterval;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.ReportLayoutControl ctrlReportLayout;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.ReportTriggerControl ctrlReportTrigger;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.ReportFilterControl ctrlReportFilter;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.ReportSaveControl ctrlReportSave;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.ReportCompleteControl ctrlReportComplete;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportControl));
            this.btnDevice = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.tabPages = new System.Windows.Forms.TabControl();
            this.tabPageReportInterval = new System.Windows.Forms.TabPage();
            this.ctrlReportInterval = new GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.ReportIntervalControl();
            this.tabPageReportLayout = new System.Windows.Forms.TabPage();
            this.ctrlReportLayout = new GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.ReportLayoutControl();
            this.tabPageReportTrigger = new System.Windows.Forms.TabPage();
            this.ctrlReportTrigger = new GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.ReportTriggerControl();
            this.tabPageReportFilter = new System.Windows.Forms.TabPage();
            this.ctrlReportFilter = new GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.ReportFilterControl();
            this.tabPageReportSave = new System.Windows.Forms.TabPage();
            this.ctrlReportSave = new GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.ReportSaveControl();
            this.tabPageReportComplete = new System.Windows.Forms.TabPage();
            this.ctrlReportComplete = new GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.ReportCompleteControl();
            this.tabPages.SuspendLayout();
            this.tabPageReportInterval.SuspendLayout();
            this.tabPageReportLayout.SuspendLayout();
            this.tabPageReportTrigger.SuspendLayout();
            this.tabPageReportFilter.SuspendLayout();
            this.tabPageReportSave.SuspendLayout();
            this.tabPageReportComplete.SuspendLayout();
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
            // tabPages
            // 
            resources.ApplyResources(this.tabPages, "tabPages");
            this.tabPages.Controls.Add(this.tabPageReportInterval);
            this.tabPages.Controls.Add(this.tabPageReportLayout);
            this.tabPages.Controls.Add(this.tabPageReportTrigger);
            this.tabPages.Controls.Add(this.tabPageReportFilter);
            this.tabPages.Controls.Add(this.tabPageReportSave);
            this.tabPages.Controls.Add(this.tabPageReportComplete);
            this.tabPages.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabPages.Name = "tabPages";
            this.tabPages.SelectedIndex = 0;
            this.tabPages.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabPages_Selecting);
            this.tabPages.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabPages_Selected);
            this.tabPages.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabPages_DrawItem);
            // 
            // tabPageReportInterval
            // 
            this.tabPageReportInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageReportInterval.Controls.Add(this.ctrlReportInterval);
            resources.ApplyResources(this.tabPageReportInterval, "tabPageReportInterval");
            this.tabPageReportInterval.Name = "tabPageReportInterval";
            this.tabPageReportInterval.UseVisualStyleBackColor = true;
            // 
            // ctrlReportInterval
            // 
            resources.ApplyResources(this.ctrlReportInterval, "ctrlReportInterval");
            this.ctrlReportInterval.Name = "ctrlReportInterval";
            // 
            // tabPageReportLayout
            // 
            this.tabPageReportLayout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageReportLayout.Controls.Add(this.ctrlReportLayout);
            resources.ApplyResources(this.tabPageReportLayout, "tabPageReportLayout");
            this.tabPageReportLayout.Name = "tabPageReportLayout";
            this.tabPageReportLayout.UseVisualStyleBackColor = true;
            // 
            // ctrlReportLayout
            // 
            resources.ApplyResources(this.ctrlReportLayout, "ctrlReportLayout");
            this.ctrlReportLayout.Name = "ctrlReportLayout";
            // 
            // tabPageReportTrigger
            // 
            this.tabPageReportTrigger.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageReportTrigger.Controls.Add(this.ctrlReportTrigger);
            resources.ApplyResources(this.tabPageReportTrigger, "tabPageReportTrigger");
            this.tabPageReportTrigger.Name = "tabPageReportTrigger";
            this.tabPageReportTrigger.UseVisualStyleBackColor = true;
            // 
            // ctrlReportTrigger
            // 
            resources.ApplyResources(this.ctrlReportTrigger, "ctrlReportTrigger");
            this.ctrlReportTrigger.Name = "ctrlReportTrigger";
            // 
            // tabPageReportFilter
            // 
            this.tabPageReportFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageReportFilter.Controls.Add(this.ctrlReportFilter);
            resources.ApplyResources(this.tabPageReportFilter, "tabPageReportFilter");
            this.tabPageReportFilter.Name = "tabPageReportFilter";
            this.tabPageReportFilter.UseVisualStyleBackColor = true;
            // 
            // ctrlReportFilter
            // 
            resources.ApplyResources(this.ctrlReportFilter, "ctrlReportFilter");
            this.ctrlReportFilter.Name = "ctrlReportFilter";
            // 
            // tabPageReportSave
            // 
            this.tabPageReportSave.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageReportSave.Controls.Add(this.ctrlReportSave);
            resources.ApplyResources(this.tabPageReportSave, "tabPageReportSave");
            this.tabPageReportSave.Name = "tabPageReportSave";
            this.tabPageReportSave.UseVisualStyleBackColor = true;
            // 
            // ctrlReportSave
            // 
            resources.ApplyResources(this.ctrlReportSave, "ctrlReportSave");
            this.ctrlReportSave.Name = "ctrlReportSave";
            // 
            // tabPageReportComplete
            // 
            this.tabPageReportComplete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageReportComplete.Controls.Add(this.ctrlReportComplete);
            resources.ApplyResources(this.tabPageReportComplete, "tabPageReportComplete");
            this.tabPageReportComplete.Name = "tabPageReportComplete";
            this.tabPageReportComplete.UseVisualStyleBackColor = true;
            // 
            // ctrlReportComplete
            // 
            resources.ApplyResources(this.ctrlReportComplete, "ctrlReportComplete");
            this.ctrlReportComplete.Name = "ctrlReportComplete";
            // 
            // ReportControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnDevice);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tabPages);
            resources.ApplyResources(this, "$this");
            this.Name = "ReportControl";
            this.tabPages.ResumeLayout(false);
            this.tabPageReportInterval.ResumeLayout(false);
            this.tabPageReportLayout.ResumeLayout(false);
            this.tabPageReportTrigger.ResumeLayout(false);
            this.tabPageReportFilter.ResumeLayout(false);
            this.tabPageReportSave.ResumeLayout(false);
            this.tabPageReportComplete.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
