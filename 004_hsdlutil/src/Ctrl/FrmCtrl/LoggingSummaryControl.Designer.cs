using System.ComponentModel;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl
{
    partial class LoggingSummaryControl
    {
        /// <summary>
        /// LFbXNbvpTð·éàĢĪĒĪPátB
        /// </summary>
		private IContainer components;

        /// <summary>
        /// gp³êĄ¢éüWĮo·B
        /// </summary>
        /// <param name="disposing">}l[WµĮêtOAj}l[WµĢ¢êtO</param>
        protected override void Dispose(bool disposing)
        {
			if ((disposing) && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
        }

		#region R|[lg ³f UŻRhĖę

        /// <summary>
        /// fUCφčNV½êCAEgđĻXµÄΜCAEgŅRĶįĖ\bhĹ
        /// IŠlðŻą·Čm[h GfBv[KóĻĶÜŲń
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingSummaryControl));
            grdLoggingSummary = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(components);
            contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
            contextMenuCopySetting = new System.Windows.Forms.ToolStripMenuItem();
            contextMenuPasteSetting = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            contextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            btnDown = new System.Windows.Forms.Button();
            btnUp = new System.Windows.Forms.Button();
            btnDelete = new System.Windows.Forms.Button();
            btnEdit = new System.Windows.Forms.Button();
            lblLoggingSetting = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(grdLoggingSummary)).BeginInit();
            contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            //
            // grdLoggingSummary
            //
            this.grdLoggingSummary.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdLoggingSummary.AllowEditing = false;
            this.grdLoggingSummary.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdLoggingSummary.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.grdLoggingSummary, "grdLoggingSummary");
            this.grdLoggingSummary.BackColor = System.Drawing.Color.AliceBlue;
            this.grdLoggingSummary.ContextMenuStrip = contextMenuStrip;
            this.grdLoggingSummary.ExtendLastCol = true;
            this.grdLoggingSummary.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdLoggingSummary.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.grdLoggingSummary.Name = "grdLoggingSummary";
            this.grdLoggingSummary.Rows.Count = 66;
            this.grdLoggingSummary.Rows.DefaultSize = 16;
            this.grdLoggingSummary.Rows.Fixed = 2;
            this.grdLoggingSummary.SelectedCols = (System.Collections.Generic.List<int>)(resources.GetObject("grdLoggingSummary.SelectedCols"));
            this.grdLoggingSummary.SelectedRows = (System.Collections.Generic.List<int>)(resources.GetObject("grdLoggingSummary.SelectedRows"));
            this.grdLoggingSummary.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdLoggingSummary.ShowThemedHeaders = C1.Win.C1FlexGrid.ShowThemedHeadersEnum.Rows;
            this.grdLoggingSummary.StyleInfo = resources.GetString("grdLoggingSummary.StyleInfo");
            this.grdLoggingSummary.KeyDown += new System.Windows.Forms.KeyEventHandler(grdLoggingSummary_KeyDown);
            this.grdLoggingSummary.SelChange += new System.EventHandler(grdLoggingSummary_SelChange);
            this.grdLoggingSummary.DoubleClick += new System.EventHandler(grdLoggingSummary_DoubleClick);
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
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(contextMenuStrip_Opening);
            //
            // contextMenuCopySetting
            //
            resources.ApplyResources(this.contextMenuCopySetting, "contextMenuCopySetting");
            this.contextMenuCopySetting.Name = "contextMenuCopySetting";
            this.contextMenuCopySetting.Click += new System.EventHandler(contextMenuCopySetting_Click);
            //
            // contextMenuPasteSetting
            //
            resources.ApplyResources(this.contextMenuPasteSetting, "contextMenuPasteSetting");
            this.contextMenuPasteSetting.Name = "contextMenuPasteSetting";
            this.contextMenuPasteSetting.Click += new System.EventHandler(contextMenuPasteSetting_Click);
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
            this.contextMenuDelete.Click += new System.EventHandler(contextMenuDelete_Click);
            //
            // btnDown
            //
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.Name = "btnDown";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(btnDown_Click);
            //
            // btnUp
            //
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnUp.Name = "btnUp";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(btnUp_Click);
            //
            // btnDelete
            //
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(btnDelete_Click);
            //
            // btnEdit
            //
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(btnEdit_Click);
            //
            // lblLoggingSetting
            //
            resources.ApplyResources(this.lblLoggingSetting, "lblLoggingSetting");
            this.lblLoggingSetting.Name = "lblLoggingSetting";
            //
            // LoggingSummaryControl
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(grdLoggingSummary);
            this.Controls.Add(lblLoggingSetting);
            this.Controls.Add(btnDown);
            this.Controls.Add(btnUp);
            this.Controls.Add(btnDelete);
            this.Controls.Add(btnEdit);
            resources.ApplyResources(this, "$this");
            this.Name = "LoggingSummaryControl";
            ((System.ComponentModel.ISupportInitialize)(grdLoggingSummary)).EndInit();
            contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		#endregion
		private Component.CustomFlexGrid grdLoggingSummary;
		private System.Windows.Forms.Button btnDown;
		private System.Windows.Forms.Button btnUp;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnEdit;
		
		private System.Windows.Forms.Label lblLoggingSetting;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem contextMenuCopySetting;
		private System.Windows.Forms.ToolStripMenuItem contextMenuPasteSetting;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
		private System.Windows.Forms.ToolStripMenuItem contextMenuDelete;
	}
}
