namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Ctrl
{
    partial class MainForm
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.exeButton = new CustomButton();
            this.closeButton = new CustomButton();
            this.cnvGrid = new CustomEditableFlexGrid();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuCopySetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuPasteSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuClear = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.addButton = new CustomButton();
            this.headlineLabel = new CustomStaticLabel();
            this.deleteButton = new CustomButton();
            this.optionButton = new CustomButton();
            ((System.ComponentModel.ISupportInitialize)(this.cnvGrid)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // exeButton
            // 
            this.exeButton.AccessibleDescription = null;
            this.exeButton.AccessibleName = null;
            resources.ApplyResources(this.exeButton, "exeButton");
            this.exeButton.BackgroundImage = null;
            this.exeButton.Name = "exeButton";
            this.exeButton.UseVisualStyleBackColor = true;
            this.exeButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.AccessibleDescription = null;
            this.closeButton.AccessibleName = null;
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.BackgroundImage = null;
            this.closeButton.Name = "closeButton";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // cnvGrid
            // 
            this.cnvGrid.AccessibleDescription = null;
            this.cnvGrid.AccessibleName = null;
            this.cnvGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.cnvGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.cnvGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.cnvGrid, "cnvGrid");
            this.cnvGrid.BackgroundImage = null;
            this.cnvGrid.ContextMenuStrip = this.contextMenuStrip;
            this.cnvGrid.DropMode = C1.Win.C1FlexGrid.DropModeEnum.Manual;
            this.cnvGrid.ExtendLastCol = true;
            this.cnvGrid.Name = "cnvGrid";
            this.cnvGrid.Rows.DefaultSize = 16;
            this.cnvGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.cnvGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.cnvGrid.SelectedRowList = ((System.Collections.Generic.List<int>)(resources.GetObject("cnvGrid.SelectedRowList")));
            this.cnvGrid.StyleInfo = resources.GetString("cnvGrid.StyleInfo");
            this.cnvGrid.DragEnter += new System.Windows.Forms.DragEventHandler(this.cnvGrid_DragEnter);
            this.cnvGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cnvGrid_KeyDown);
            this.cnvGrid.DragDrop += new System.Windows.Forms.DragEventHandler(this.cnvGrid_DragDrop);
            this.cnvGrid.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.cnvGrid_CellChanged);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.AccessibleDescription = null;
            this.contextMenuStrip.AccessibleName = null;
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.BackgroundImage = null;
            this.contextMenuStrip.Font = null;
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuCopySetting,
            this.contextMenuPasteSetting,
            this.toolStripSeparator,
            this.contextMenuClear,
            this.contextMenuDelete});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // contextMenuCopySetting
            // 
            this.contextMenuCopySetting.AccessibleDescription = null;
            this.contextMenuCopySetting.AccessibleName = null;
            resources.ApplyResources(this.contextMenuCopySetting, "contextMenuCopySetting");
            this.contextMenuCopySetting.BackgroundImage = null;
            this.contextMenuCopySetting.Name = "contextMenuCopySetting";
            this.contextMenuCopySetting.ShortcutKeyDisplayString = null;
            this.contextMenuCopySetting.Click += new System.EventHandler(this.contextMenuCopySetting_Click);
            // 
            // contextMenuPasteSetting
            // 
            this.contextMenuPasteSetting.AccessibleDescription = null;
            this.contextMenuPasteSetting.AccessibleName = null;
            resources.ApplyResources(this.contextMenuPasteSetting, "contextMenuPasteSetting");
            this.contextMenuPasteSetting.BackgroundImage = null;
            this.contextMenuPasteSetting.Name = "contextMenuPasteSetting";
            this.contextMenuPasteSetting.ShortcutKeyDisplayString = null;
            this.contextMenuPasteSetting.Click += new System.EventHandler(this.contextMenuPasteSetting_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.AccessibleDescription = null;
            this.toolStripSeparator.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
            this.toolStripSeparator.Name = "toolStripSeparator";
            // 
            // contextMenuClear
            // 
            this.contextMenuClear.AccessibleDescription = null;
            this.contextMenuClear.AccessibleName = null;
            resources.ApplyResources(this.contextMenuClear, "contextMenuClear");
            this.contextMenuClear.BackgroundImage = null;
            this.contextMenuClear.Name = "contextMenuClear";
            this.contextMenuClear.ShortcutKeyDisplayString = null;
            this.contextMenuClear.Click += new System.EventHandler(this.contextMenuClear_Click);
            // 
            // contextMenuDelete
            // 
            this.contextMenuDelete.AccessibleDescription = null;
            this.contextMenuDelete.AccessibleName = null;
            resources.ApplyResources(this.contextMenuDelete, "contextMenuDelete");
            this.contextMenuDelete.BackgroundImage = null;
            this.contextMenuDelete.Name = "contextMenuDelete";
            this.contextMenuDelete.ShortcutKeyDisplayString = null;
            this.contextMenuDelete.Click += new System.EventHandler(this.contextMenuDelete_Click);
            // 
            // addButton
            // 
            this.addButton.AccessibleDescription = null;
            this.addButton.AccessibleName = null;
            resources.ApplyResources(this.addButton, "addButton");
            this.addButton.BackgroundImage = null;
            this.addButton.Name = "addButton";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // headlineLabel
            // 
            this.headlineLabel.AccessibleDescription = null;
            this.headlineLabel.AccessibleName = null;
            resources.ApplyResources(this.headlineLabel, "headlineLabel");
            this.headlineLabel.Name = "headlineLabel";
            // 
            // deleteButton
            // 
            this.deleteButton.AccessibleDescription = null;
            this.deleteButton.AccessibleName = null;
            resources.ApplyResources(this.deleteButton, "deleteButton");
            this.deleteButton.BackgroundImage = null;
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // optionButton
            // 
            this.optionButton.AccessibleDescription = null;
            this.optionButton.AccessibleName = null;
            resources.ApplyResources(this.optionButton, "optionButton");
            this.optionButton.BackgroundImage = null;
            this.optionButton.Name = "optionButton";
            this.optionButton.UseVisualStyleBackColor = true;
            this.optionButton.Click += new System.EventHandler(this.outputFormatButton_Click);
            // 
            // MainForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.optionButton);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.headlineLabel);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.cnvGrid);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.exeButton);
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "MainForm";
            this.ShowIcon = true;
            this.ShowInTaskbar = true;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.cnvGrid)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CustomButton exeButton;
        private CustomButton closeButton;
        private CustomEditableFlexGrid cnvGrid;
        private CustomButton addButton;
        private CustomStaticLabel headlineLabel;
        private CustomButton deleteButton;
        private CustomButton optionButton;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem contextMenuCopySetting;
        private System.Windows.Forms.ToolStripMenuItem contextMenuPasteSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem contextMenuClear;
        private System.Windows.Forms.ToolStripMenuItem contextMenuDelete;
    }
}
