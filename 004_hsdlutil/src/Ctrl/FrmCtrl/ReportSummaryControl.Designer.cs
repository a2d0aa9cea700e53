namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl
{
    partial class ReportSummaryControl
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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportSummaryControl));
            this.grdReportSummary = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuCopySetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuPasteSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.lblReportSetting = new System.Windows.Forms.Label();
            this.lblTemplateFileSize = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdReportSummary)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdReportSummary
            // 
            this.grdReportSummary.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdReportSummary.AllowEditing = false;
            this.grdReportSummary.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdReportSummary.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.grdReportSummary, "grdReportSummary");
            this.grdReportSummary.BackColor = System.Drawing.Color.AliceBlue;
            this.grdReportSummary.ContextMenuStrip = this.contextMenuStrip;
            this.grdReportSummary.ExtendLastCol = true;
            this.grdReportSummary.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdReportSummary.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.grdReportSummary.Name = "grdReportSummary";
            this.grdReportSummary.Rows.Count = 66;
            this.grdReportSummary.Rows.DefaultSize = 16;
            this.grdReportSummary.Rows.Fixed = 2;
            this.grdReportSummary.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdReportSummary.SelectedCols")));
            this.grdReportSummary.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdReportSummary.SelectedRows")));
            this.grdReportSummary.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdReportSummary.StyleInfo = resources.GetString("grdReportSummary.StyleInfo");
            this.grdReportSummary.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdReportSummary_KeyDown);
            this.grdReportSummary.SelChange += new System.EventHandler(this.grdReportSummary_SelChange);
            this.grdReportSummary.DoubleClick += new System.EventHandler(this.grdReportSummary_DoubleClick);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuCopySetting,
            this.contextMenuPasteSetting,
            this.toolStripSeparator,
            this.contextMenuDelete});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // contextMenuCopySetting
            // 
            resources.ApplyResources(this.contextMenuCopySetting, "contextMenuCopySetting");
            this.contextMenuCopySetting.Name = "contextMenuCopySetting";
            this.contextMenuCopySetting.Click += new System.EventHandler(this.contextMenuCopySetting_Click);
            // 
            // contextMenuPasteSetting
            // 
            resources.ApplyResources(this.contextMenuPasteSetting, "contextMenuPasteSetting");
            this.contextMenuPasteSetting.Name = "contextMenuPasteSetting";
            this.contextMenuPasteSetting.Click += new System.EventHandler(this.contextMenuPasteSetting_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
            // 
            // contextMenuDelete
            // 
            this.contextMenuDelete.Name = "contextMenuDelete";
            resources.ApplyResources(this.contextMenuDelete, "contextMenuDelete");
            this.contextMenuDelete.Click += new System.EventHandler(this.contextMenuDelete_Click);
            // 
            // btnDown
            // 
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.Name = "btnDown";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnUp.Name = "btnUp";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // lblReportSetting
            // 
            resources.ApplyResources(this.lblReportSetting, "lblReportSetting");
            this.lblReportSetting.Name = "lblReportSetting";
            // 
            // lblTemplateFileSize
            // 
            resources.ApplyResources(this.lblTemplateFileSize, "lblTemplateFileSize");
            this.lblTemplateFileSize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTemplateFileSize.Name = "lblTemplateFileSize";
            // 
            // ReportSummaryControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblTemplateFileSize);
            this.Controls.Add(this.grdReportSummary);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.lblReportSetting);
            resources.ApplyResources(this, "$this");
            this.Name = "ReportSummaryControl";
            ((System.ComponentModel.ISupportInitialize)(this.grdReportSummary)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid grdReportSummary;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Label lblReportSetting;
        private System.Windows.Forms.Label lblTemplateFileSize;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem contextMenuCopySetting;
        private System.Windows.Forms.ToolStripMenuItem contextMenuPasteSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem contextMenuDelete;
    }
}
