namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    partial class LoggingFilterForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingFilterForm));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblCombination = new System.Windows.Forms.Label();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.lblLoggingFilter = new System.Windows.Forms.Label();
            this.lblLoggingFilterTitle = new System.Windows.Forms.Label();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuCopySetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuPasteSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.rdoExeTypeNotExe = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoExeTypeExe = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.cmbCombination = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox(this.components);
            this.grdFilterSetting = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.chkFilter = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFilterSetting)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblCombination
            // 
            resources.ApplyResources(this.lblCombination, "lblCombination");
            this.lblCombination.Name = "lblCombination";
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
            this.btnUp.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.btnUp, "btnUp");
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
            // lblLoggingFilter
            // 
            resources.ApplyResources(this.lblLoggingFilter, "lblLoggingFilter");
            this.lblLoggingFilter.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingFilter.Name = "lblLoggingFilter";
            // 
            // lblLoggingFilterTitle
            // 
            resources.ApplyResources(this.lblLoggingFilterTitle, "lblLoggingFilterTitle");
            this.lblLoggingFilterTitle.Name = "lblLoggingFilterTitle";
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
            // rdoExeTypeNotExe
            // 
            resources.ApplyResources(this.rdoExeTypeNotExe, "rdoExeTypeNotExe");
            this.rdoExeTypeNotExe.BoolValue = false;
            this.rdoExeTypeNotExe.Name = "rdoExeTypeNotExe";
            this.rdoExeTypeNotExe.UseVisualStyleBackColor = true;
            this.rdoExeTypeNotExe.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoExeTypeExe
            // 
            resources.ApplyResources(this.rdoExeTypeExe, "rdoExeTypeExe");
            this.rdoExeTypeExe.BoolValue = false;
            this.rdoExeTypeExe.Name = "rdoExeTypeExe";
            this.rdoExeTypeExe.UseVisualStyleBackColor = true;
            this.rdoExeTypeExe.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // cmbCombination
            // 
            this.cmbCombination.BackColor = System.Drawing.SystemColors.Window;
            this.cmbCombination.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbCombination, "cmbCombination");
            this.cmbCombination.FormattingEnabled = true;
            this.cmbCombination.IntValue = 0;
            this.cmbCombination.ItemName = Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.cmbCombination.Name = "cmbCombination";
            this.cmbCombination.ReadOnly = false;
            this.cmbCombination.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // grdFilterSetting
            // 
            this.grdFilterSetting.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdFilterSetting.AllowEditing = false;
            this.grdFilterSetting.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdFilterSetting.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdFilterSetting.BackColor = System.Drawing.Color.AliceBlue;
            resources.ApplyResources(this.grdFilterSetting, "grdFilterSetting");
            this.grdFilterSetting.ContextMenuStrip = this.contextMenuStrip;
            this.grdFilterSetting.ExtendLastCol = true;
            this.grdFilterSetting.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdFilterSetting.ItemName = Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.grdFilterSetting.Name = "grdFilterSetting";
            this.grdFilterSetting.Rows.Count = 9;
            this.grdFilterSetting.Rows.DefaultSize = 16;
            this.grdFilterSetting.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdFilterSetting.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdFilterSetting.SelectedCols")));
            this.grdFilterSetting.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdFilterSetting.SelectedRows")));
            this.grdFilterSetting.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdFilterSetting.StyleInfo = resources.GetString("grdFilterSetting.StyleInfo");
            this.grdFilterSetting.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdFilterSetting_KeyDown);
            this.grdFilterSetting.SelChange += new System.EventHandler(this.grdFilterSetting_SelChange);
            this.grdFilterSetting.DoubleClick += new System.EventHandler(this.grdFilterSetting_DoubleClick);
            // 
            // chkFilter
            // 
            resources.ApplyResources(this.chkFilter, "chkFilter");
            this.chkFilter.BoolValue = false;
            this.chkFilter.Name = "chkFilter";
            this.chkFilter.UseVisualStyleBackColor = true;
            this.chkFilter.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // LoggingFilterForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.chkFilter);
            this.Controls.Add(this.rdoExeTypeNotExe);
            this.Controls.Add(this.rdoExeTypeExe);
            this.Controls.Add(this.lblCombination);
            this.Controls.Add(this.cmbCombination);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.grdFilterSetting);
            this.Controls.Add(this.lblLoggingFilter);
            this.Controls.Add(this.lblLoggingFilterTitle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoggingFilterForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.LoggingFilterForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LoggingFilterForm_FormClosing);
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdFilterSetting)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private Ctrl.Component.CustomRadioButton rdoExeTypeNotExe;
        private Ctrl.Component.CustomRadioButton rdoExeTypeExe;
        private Ctrl.Component.CustomComboBox cmbCombination;
        private System.Windows.Forms.Label lblCombination;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnEdit;
        private Ctrl.Component.CustomFlexGrid grdFilterSetting;
        private System.Windows.Forms.Label lblLoggingFilter;
        private System.Windows.Forms.Label lblLoggingFilterTitle;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem contextMenuCopySetting;
        private System.Windows.Forms.ToolStripMenuItem contextMenuPasteSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem contextMenuDelete;
        private Ctrl.Component.CustomCheckBox chkFilter;
    }
}
