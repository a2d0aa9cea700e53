namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    partial class BaseForm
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
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseForm));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeView = new System.Windows.Forms.TreeView();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuAddItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuDeleteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuCopyItem = new System.Windows.Forms.ToolStripMenuItem();
            this.treeViewIcon = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.toolBarStrip = new System.Windows.Forms.ToolStrip();
            this.btnCreateProject = new System.Windows.Forms.ToolStripButton();
            this.btnOpenProject = new System.Windows.Forms.ToolStripButton();
            this.btnSaveProject = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAddItem = new System.Windows.Forms.ToolStripButton();
            this.btnDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnCopySetting = new System.Windows.Forms.ToolStripButton();
            this.btnPasteSetting = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnOnlineWrite = new System.Windows.Forms.ToolStripButton();
            this.btnOnlineRead = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnOnlineDiagnosis = new System.Windows.Forms.ToolStripButton();
            this.btnFileBrowser = new System.Windows.Forms.ToolStripButton();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.menuProject = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCreateProject = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpenProject = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSaveProject = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSaveAsProject = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ImportProjectFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ImportCsvFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExport = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExportUnitFile = new System.Windows.Forms.ToolStripMenuItem();
            this.ExportCsvFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.menuRecentFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.menuExitApplication = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAddItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDeleteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCopyItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuCopySetting = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPasteSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.menuUpperSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReplaceDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.menuImportLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReleaseLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUpdateLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.menuImportComment = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOnline = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConnection = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuOnlineRead = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOnlineWrite = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOnlineCompare = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuManagementTool = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileBrowser = new System.Windows.Forms.ToolStripMenuItem();
            this.recipeExectionOperationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTool = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMLViewer = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRecipe = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMelfansWeb = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuOpenUsersManual = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusBarIpAddress = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusBarUserName = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusBarSettingCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.unitControlWorker = new System.ComponentModel.BackgroundWorker();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openImportProjectFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.toolBarStrip.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.AccessibleDescription = null;
            this.toolStripContainer1.AccessibleName = null;
            this.toolStripContainer1.AllowDrop = true;
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            this.toolStripContainer1.BottomToolStripPanel.AccessibleDescription = null;
            this.toolStripContainer1.BottomToolStripPanel.AccessibleName = null;
            this.toolStripContainer1.BottomToolStripPanel.BackgroundImage = null;
            resources.ApplyResources(this.toolStripContainer1.BottomToolStripPanel, "toolStripContainer1.BottomToolStripPanel");
            this.toolStripContainer1.BottomToolStripPanel.Font = null;
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.AccessibleDescription = null;
            this.toolStripContainer1.ContentPanel.AccessibleName = null;
            this.toolStripContainer1.ContentPanel.AllowDrop = true;
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            this.toolStripContainer1.ContentPanel.BackgroundImage = null;
            this.toolStripContainer1.ContentPanel.Controls.Add(this.splitContainer1);
            this.toolStripContainer1.ContentPanel.Font = null;
            this.toolStripContainer1.Font = null;
            this.toolStripContainer1.LeftToolStripPanel.AccessibleDescription = null;
            this.toolStripContainer1.LeftToolStripPanel.AccessibleName = null;
            this.toolStripContainer1.LeftToolStripPanel.BackgroundImage = null;
            resources.ApplyResources(this.toolStripContainer1.LeftToolStripPanel, "toolStripContainer1.LeftToolStripPanel");
            this.toolStripContainer1.LeftToolStripPanel.Font = null;
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanel.AccessibleDescription = null;
            this.toolStripContainer1.RightToolStripPanel.AccessibleName = null;
            this.toolStripContainer1.RightToolStripPanel.BackgroundImage = null;
            resources.ApplyResources(this.toolStripContainer1.RightToolStripPanel, "toolStripContainer1.RightToolStripPanel");
            this.toolStripContainer1.RightToolStripPanel.Font = null;
            this.toolStripContainer1.TopToolStripPanel.AccessibleDescription = null;
            this.toolStripContainer1.TopToolStripPanel.AccessibleName = null;
            this.toolStripContainer1.TopToolStripPanel.BackgroundImage = null;
            resources.ApplyResources(this.toolStripContainer1.TopToolStripPanel, "toolStripContainer1.TopToolStripPanel");
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolBarStrip);
            this.toolStripContainer1.TopToolStripPanel.Font = null;
            // 
            // splitContainer1
            // 
            this.splitContainer1.AccessibleDescription = null;
            this.splitContainer1.AccessibleName = null;
            this.splitContainer1.AllowDrop = true;
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.BackgroundImage = null;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Font = null;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AccessibleDescription = null;
            this.splitContainer1.Panel1.AccessibleName = null;
            this.splitContainer1.Panel1.AllowDrop = true;
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.BackgroundImage = null;
            this.splitContainer1.Panel1.Controls.Add(this.treeView);
            this.splitContainer1.Panel1.Font = null;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AccessibleDescription = null;
            this.splitContainer1.Panel2.AccessibleName = null;
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.BackgroundImage = null;
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Font = null;
            this.splitContainer1.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel2_Paint);
            this.splitContainer1.Panel2.SizeChanged += new System.EventHandler(this.splitContainer1_Panel2_SizeChanged);
            this.splitContainer1.TabStop = false;
            // 
            // treeView
            // 
            this.treeView.AccessibleDescription = null;
            this.treeView.AccessibleName = null;
            this.treeView.AllowDrop = true;
            resources.ApplyResources(this.treeView, "treeView");
            this.treeView.BackgroundImage = null;
            this.treeView.ContextMenuStrip = this.contextMenuStrip;
            this.treeView.Font = null;
            this.treeView.HideSelection = false;
            this.treeView.ImageList = this.treeViewIcon;
            this.treeView.Name = "treeView";
            this.treeView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseClick);
            this.treeView.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_BeforeCollapse);
            this.treeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView_DragDrop);
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeView.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeView_DragEnter);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.AccessibleDescription = null;
            this.contextMenuStrip.AccessibleName = null;
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.BackgroundImage = null;
            this.contextMenuStrip.Font = null;
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuAddItem,
            this.contextMenuDeleteItem,
            this.contextMenuCopyItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // contextMenuAddItem
            // 
            this.contextMenuAddItem.AccessibleDescription = null;
            this.contextMenuAddItem.AccessibleName = null;
            resources.ApplyResources(this.contextMenuAddItem, "contextMenuAddItem");
            this.contextMenuAddItem.BackgroundImage = null;
            this.contextMenuAddItem.Name = "contextMenuAddItem";
            this.contextMenuAddItem.ShortcutKeyDisplayString = null;
            this.contextMenuAddItem.Click += new System.EventHandler(this.contextMenuAddItem_Click);
            // 
            // contextMenuDeleteItem
            // 
            this.contextMenuDeleteItem.AccessibleDescription = null;
            this.contextMenuDeleteItem.AccessibleName = null;
            resources.ApplyResources(this.contextMenuDeleteItem, "contextMenuDeleteItem");
            this.contextMenuDeleteItem.BackgroundImage = null;
            this.contextMenuDeleteItem.Name = "contextMenuDeleteItem";
            this.contextMenuDeleteItem.ShortcutKeyDisplayString = null;
            this.contextMenuDeleteItem.Click += new System.EventHandler(this.contextMenuDeleteItem_Click);
            // 
            // contextMenuCopyItem
            // 
            this.contextMenuCopyItem.AccessibleDescription = null;
            this.contextMenuCopyItem.AccessibleName = null;
            resources.ApplyResources(this.contextMenuCopyItem, "contextMenuCopyItem");
            this.contextMenuCopyItem.BackgroundImage = null;
            this.contextMenuCopyItem.Name = "contextMenuCopyItem";
            this.contextMenuCopyItem.ShortcutKeyDisplayString = null;
            this.contextMenuCopyItem.Click += new System.EventHandler(this.contextMenuCopyItem_Click);
            // 
            // treeViewIcon
            // 
            this.treeViewIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeViewIcon.ImageStream")));
            this.treeViewIcon.TransparentColor = System.Drawing.Color.Transparent;
            this.treeViewIcon.Images.SetKeyName(0, "icoRoot");
            this.treeViewIcon.Images.SetKeyName(1, "icoSystem");
            this.treeViewIcon.Images.SetKeyName(2, "icoLogging");
            this.treeViewIcon.Images.SetKeyName(3, "icoEvent");
            this.treeViewIcon.Images.SetKeyName(4, "icoReport");
            this.treeViewIcon.Images.SetKeyName(5, "icoSystemNetwork");
            this.treeViewIcon.Images.SetKeyName(6, "icoSystemTime");
            this.treeViewIcon.Images.SetKeyName(7, "icoSystemAccessCpu");
            this.treeViewIcon.Images.SetKeyName(8, "icoSystemFtp");
            this.treeViewIcon.Images.SetKeyName(9, "icoSystemMail");
            this.treeViewIcon.Images.SetKeyName(10, "icoSystemAccount");
            this.treeViewIcon.Images.SetKeyName(11, "icoSystemAutoStart");
            this.treeViewIcon.Images.SetKeyName(12, "icoSystemScan");
            this.treeViewIcon.Images.SetKeyName(13, "icoSystemCompactFlash");
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // toolBarStrip
            // 
            this.toolBarStrip.AccessibleDescription = null;
            this.toolBarStrip.AccessibleName = null;
            resources.ApplyResources(this.toolBarStrip, "toolBarStrip");
            this.toolBarStrip.BackgroundImage = null;
            this.toolBarStrip.Font = null;
            this.toolBarStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnCreateProject,
            this.btnOpenProject,
            this.btnSaveProject,
            this.toolStripSeparator1,
            this.btnAddItem,
            this.btnDeleteItem,
            this.toolStripSeparator2,
            this.btnCopySetting,
            this.btnPasteSetting,
            this.toolStripSeparator3,
            this.btnOnlineWrite,
            this.btnOnlineRead,
            this.toolStripSeparator4,
            this.btnOnlineDiagnosis,
            this.btnFileBrowser});
            this.toolBarStrip.Name = "toolBarStrip";
            // 
            // btnCreateProject
            // 
            this.btnCreateProject.AccessibleDescription = null;
            this.btnCreateProject.AccessibleName = null;
            resources.ApplyResources(this.btnCreateProject, "btnCreateProject");
            this.btnCreateProject.BackgroundImage = null;
            this.btnCreateProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCreateProject.Name = "btnCreateProject";
            this.btnCreateProject.Click += new System.EventHandler(this.btnCreateProject_Click);
            // 
            // btnOpenProject
            // 
            this.btnOpenProject.AccessibleDescription = null;
            this.btnOpenProject.AccessibleName = null;
            resources.ApplyResources(this.btnOpenProject, "btnOpenProject");
            this.btnOpenProject.BackgroundImage = null;
            this.btnOpenProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOpenProject.Name = "btnOpenProject";
            this.btnOpenProject.Click += new System.EventHandler(this.btnOpenProject_Click);
            // 
            // btnSaveProject
            // 
            this.btnSaveProject.AccessibleDescription = null;
            this.btnSaveProject.AccessibleName = null;
            resources.ApplyResources(this.btnSaveProject, "btnSaveProject");
            this.btnSaveProject.BackgroundImage = null;
            this.btnSaveProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSaveProject.Name = "btnSaveProject";
            this.btnSaveProject.Click += new System.EventHandler(this.btnSaveProject_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AccessibleDescription = null;
            this.toolStripSeparator1.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // btnAddItem
            // 
            this.btnAddItem.AccessibleDescription = null;
            this.btnAddItem.AccessibleName = null;
            resources.ApplyResources(this.btnAddItem, "btnAddItem");
            this.btnAddItem.BackgroundImage = null;
            this.btnAddItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
            // 
            // btnDeleteItem
            // 
            this.btnDeleteItem.AccessibleDescription = null;
            this.btnDeleteItem.AccessibleName = null;
            resources.ApplyResources(this.btnDeleteItem, "btnDeleteItem");
            this.btnDeleteItem.BackgroundImage = null;
            this.btnDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDeleteItem.Name = "btnDeleteItem";
            this.btnDeleteItem.Click += new System.EventHandler(this.btnDeleteItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.AccessibleDescription = null;
            this.toolStripSeparator2.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // btnCopySetting
            // 
            this.btnCopySetting.AccessibleDescription = null;
            this.btnCopySetting.AccessibleName = null;
            resources.ApplyResources(this.btnCopySetting, "btnCopySetting");
            this.btnCopySetting.BackgroundImage = null;
            this.btnCopySetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCopySetting.Name = "btnCopySetting";
            this.btnCopySetting.Click += new System.EventHandler(this.btnCopySetting_Click);
            // 
            // btnPasteSetting
            // 
            this.btnPasteSetting.AccessibleDescription = null;
            this.btnPasteSetting.AccessibleName = null;
            resources.ApplyResources(this.btnPasteSetting, "btnPasteSetting");
            this.btnPasteSetting.BackgroundImage = null;
            this.btnPasteSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPasteSetting.Name = "btnPasteSetting";
            this.btnPasteSetting.Click += new System.EventHandler(this.btnPasteSetting_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.AccessibleDescription = null;
            this.toolStripSeparator3.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // btnOnlineWrite
            // 
            this.btnOnlineWrite.AccessibleDescription = null;
            this.btnOnlineWrite.AccessibleName = null;
            resources.ApplyResources(this.btnOnlineWrite, "btnOnlineWrite");
            this.btnOnlineWrite.BackgroundImage = null;
            this.btnOnlineWrite.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOnlineWrite.Name = "btnOnlineWrite";
            this.btnOnlineWrite.Click += new System.EventHandler(this.btnOnlineWrite_Click);
            // 
            // btnOnlineRead
            // 
            this.btnOnlineRead.AccessibleDescription = null;
            this.btnOnlineRead.AccessibleName = null;
            resources.ApplyResources(this.btnOnlineRead, "btnOnlineRead");
            this.btnOnlineRead.BackgroundImage = null;
            this.btnOnlineRead.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOnlineRead.Name = "btnOnlineRead";
            this.btnOnlineRead.Click += new System.EventHandler(this.btnOnlineRead_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.AccessibleDescription = null;
            this.toolStripSeparator4.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // btnOnlineDiagnosis
            // 
            this.btnOnlineDiagnosis.AccessibleDescription = null;
            this.btnOnlineDiagnosis.AccessibleName = null;
            resources.ApplyResources(this.btnOnlineDiagnosis, "btnOnlineDiagnosis");
            this.btnOnlineDiagnosis.BackgroundImage = null;
            this.btnOnlineDiagnosis.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOnlineDiagnosis.Name = "btnOnlineDiagnosis";
            this.btnOnlineDiagnosis.Click += new System.EventHandler(this.btnOnlineDiagnosis_Click);
            // 
            // btnFileBrowser
            // 
            this.btnFileBrowser.AccessibleDescription = null;
            this.btnFileBrowser.AccessibleName = null;
            resources.ApplyResources(this.btnFileBrowser, "btnFileBrowser");
            this.btnFileBrowser.BackgroundImage = null;
            this.btnFileBrowser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFileBrowser.Name = "btnFileBrowser";
            this.btnFileBrowser.Click += new System.EventHandler(this.btnFileBrowser_Click);
            // 
            // menuStrip
            // 
            this.menuStrip.AccessibleDescription = null;
            this.menuStrip.AccessibleName = null;
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.BackgroundImage = null;
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuProject,
            this.menuEdit,
            this.menuOnline,
            this.menuTool,
            this.menuHelp});
            this.menuStrip.Name = "menuStrip";
            // 
            // menuProject
            // 
            this.menuProject.AccessibleDescription = null;
            this.menuProject.AccessibleName = null;
            resources.ApplyResources(this.menuProject, "menuProject");
            this.menuProject.BackgroundImage = null;
            this.menuProject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCreateProject,
            this.menuOpenProject,
            this.menuSaveProject,
            this.menuSaveAsProject,
            this.toolStripMenuItem1,
            this.importToolStripMenuItem,
            this.menuExport,
            this.toolStripMenuItem7,
            this.menuRecentFile,
            this.toolStripMenuItem6,
            this.menuExitApplication});
            this.menuProject.Name = "menuProject";
            this.menuProject.ShortcutKeyDisplayString = null;
            // 
            // menuCreateProject
            // 
            this.menuCreateProject.AccessibleDescription = null;
            this.menuCreateProject.AccessibleName = null;
            resources.ApplyResources(this.menuCreateProject, "menuCreateProject");
            this.menuCreateProject.BackgroundImage = null;
            this.menuCreateProject.Name = "menuCreateProject";
            this.menuCreateProject.ShortcutKeyDisplayString = null;
            this.menuCreateProject.Click += new System.EventHandler(this.menuCreateProject_Click);
            // 
            // menuOpenProject
            // 
            this.menuOpenProject.AccessibleDescription = null;
            this.menuOpenProject.AccessibleName = null;
            resources.ApplyResources(this.menuOpenProject, "menuOpenProject");
            this.menuOpenProject.BackgroundImage = null;
            this.menuOpenProject.Name = "menuOpenProject";
            this.menuOpenProject.ShortcutKeyDisplayString = null;
            this.menuOpenProject.Click += new System.EventHandler(this.menuOpenProject_Click);
            // 
            // menuSaveProject
            // 
            this.menuSaveProject.AccessibleDescription = null;
            this.menuSaveProject.AccessibleName = null;
            resources.ApplyResources(this.menuSaveProject, "menuSaveProject");
            this.menuSaveProject.BackgroundImage = null;
            this.menuSaveProject.Name = "menuSaveProject";
            this.menuSaveProject.ShortcutKeyDisplayString = null;
            this.menuSaveProject.Click += new System.EventHandler(this.menuSaveProject_Click);
            // 
            // menuSaveAsProject
            // 
            this.menuSaveAsProject.AccessibleDescription = null;
            this.menuSaveAsProject.AccessibleName = null;
            resources.ApplyResources(this.menuSaveAsProject, "menuSaveAsProject");
            this.menuSaveAsProject.BackgroundImage = null;
            this.menuSaveAsProject.Name = "menuSaveAsProject";
            this.menuSaveAsProject.ShortcutKeyDisplayString = null;
            this.menuSaveAsProject.Click += new System.EventHandler(this.menuSaveAsProject_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.AccessibleDescription = null;
            this.toolStripMenuItem1.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.AccessibleDescription = null;
            this.importToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.importToolStripMenuItem, "importToolStripMenuItem");
            this.importToolStripMenuItem.BackgroundImage = null;
            this.importToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ImportProjectFileToolStripMenuItem,
            this.ImportCsvFileToolStripMenuItem});
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // ImportProjectFileToolStripMenuItem
            // 
            this.ImportProjectFileToolStripMenuItem.AccessibleDescription = null;
            this.ImportProjectFileToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.ImportProjectFileToolStripMenuItem, "ImportProjectFileToolStripMenuItem");
            this.ImportProjectFileToolStripMenuItem.BackgroundImage = null;
            this.ImportProjectFileToolStripMenuItem.Name = "ImportProjectFileToolStripMenuItem";
            this.ImportProjectFileToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.ImportProjectFileToolStripMenuItem.Click += new System.EventHandler(this.ImportProjectFileMenu);
            // 
            // ImportCsvFileToolStripMenuItem
            // 
            this.ImportCsvFileToolStripMenuItem.AccessibleDescription = null;
            this.ImportCsvFileToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.ImportCsvFileToolStripMenuItem, "ImportCsvFileToolStripMenuItem");
            this.ImportCsvFileToolStripMenuItem.BackgroundImage = null;
            this.ImportCsvFileToolStripMenuItem.Name = "ImportCsvFileToolStripMenuItem";
            this.ImportCsvFileToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.ImportCsvFileToolStripMenuItem.Click += new System.EventHandler(this.ImportCsvFileMenu);
            // 
            // menuExport
            // 
            this.menuExport.AccessibleDescription = null;
            this.menuExport.AccessibleName = null;
            resources.ApplyResources(this.menuExport, "menuExport");
            this.menuExport.BackgroundImage = null;
            this.menuExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuExportUnitFile,
            this.ExportCsvFileToolStripMenuItem});
            this.menuExport.Name = "menuExport";
            this.menuExport.ShortcutKeyDisplayString = null;
            // 
            // menuExportUnitFile
            // 
            this.menuExportUnitFile.AccessibleDescription = null;
            this.menuExportUnitFile.AccessibleName = null;
            resources.ApplyResources(this.menuExportUnitFile, "menuExportUnitFile");
            this.menuExportUnitFile.BackgroundImage = null;
            this.menuExportUnitFile.Name = "menuExportUnitFile";
            this.menuExportUnitFile.ShortcutKeyDisplayString = null;
            this.menuExportUnitFile.Click += new System.EventHandler(this.menuExportUnitFile_Click);
            // 
            // ExportCsvFileToolStripMenuItem
            // 
            this.ExportCsvFileToolStripMenuItem.AccessibleDescription = null;
            this.ExportCsvFileToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.ExportCsvFileToolStripMenuItem, "ExportCsvFileToolStripMenuItem");
            this.ExportCsvFileToolStripMenuItem.BackgroundImage = null;
            this.ExportCsvFileToolStripMenuItem.Name = "ExportCsvFileToolStripMenuItem";
            this.ExportCsvFileToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.ExportCsvFileToolStripMenuItem.Click += new System.EventHandler(this.ExportCsvFileMenu);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.AccessibleDescription = null;
            this.toolStripMenuItem7.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            // 
            // menuRecentFile
            // 
            this.menuRecentFile.AccessibleDescription = null;
            this.menuRecentFile.AccessibleName = null;
            resources.ApplyResources(this.menuRecentFile, "menuRecentFile");
            this.menuRecentFile.BackgroundImage = null;
            this.menuRecentFile.Name = "menuRecentFile";
            this.menuRecentFile.ShortcutKeyDisplayString = null;
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.AccessibleDescription = null;
            this.toolStripMenuItem6.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            // 
            // menuExitApplication
            // 
            this.menuExitApplication.AccessibleDescription = null;
            this.menuExitApplication.AccessibleName = null;
            resources.ApplyResources(this.menuExitApplication, "menuExitApplication");
            this.menuExitApplication.BackgroundImage = null;
            this.menuExitApplication.Name = "menuExitApplication";
            this.menuExitApplication.ShortcutKeyDisplayString = null;
            this.menuExitApplication.Click += new System.EventHandler(this.menuExitApplication_Click);
            // 
            // menuEdit
            // 
            this.menuEdit.AccessibleDescription = null;
            this.menuEdit.AccessibleName = null;
            resources.ApplyResources(this.menuEdit, "menuEdit");
            this.menuEdit.BackgroundImage = null;
            this.menuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAddItem,
            this.menuDeleteItem,
            this.menuCopyItem,
            this.toolStripMenuItem2,
            this.menuCopySetting,
            this.menuPasteSetting,
            this.toolStripMenuItem8,
            this.menuUpperSetting,
            this.menuReplaceDevice,
            this.toolStripSeparator6,
            this.menuImportLabel,
            this.menuReleaseLabel,
            this.menuUpdateLabel,
            this.menuImportComment});
            this.menuEdit.Name = "menuEdit";
            this.menuEdit.ShortcutKeyDisplayString = null;
            this.menuEdit.DropDownOpening += new System.EventHandler(this.menuEdit_DropDownOpening);
            // 
            // menuAddItem
            // 
            this.menuAddItem.AccessibleDescription = null;
            this.menuAddItem.AccessibleName = null;
            resources.ApplyResources(this.menuAddItem, "menuAddItem");
            this.menuAddItem.BackgroundImage = null;
            this.menuAddItem.Name = "menuAddItem";
            this.menuAddItem.ShortcutKeyDisplayString = null;
            this.menuAddItem.Click += new System.EventHandler(this.menuAddItem_Click);
            // 
            // menuDeleteItem
            // 
            this.menuDeleteItem.AccessibleDescription = null;
            this.menuDeleteItem.AccessibleName = null;
            resources.ApplyResources(this.menuDeleteItem, "menuDeleteItem");
            this.menuDeleteItem.BackgroundImage = null;
            this.menuDeleteItem.Name = "menuDeleteItem";
            this.menuDeleteItem.ShortcutKeyDisplayString = null;
            this.menuDeleteItem.Click += new System.EventHandler(this.menuDeleteItem_Click);
            // 
            // menuCopyItem
            // 
            this.menuCopyItem.AccessibleDescription = null;
            this.menuCopyItem.AccessibleName = null;
            resources.ApplyResources(this.menuCopyItem, "menuCopyItem");
            this.menuCopyItem.BackgroundImage = null;
            this.menuCopyItem.Name = "menuCopyItem";
            this.menuCopyItem.ShortcutKeyDisplayString = null;
            this.menuCopyItem.Click += new System.EventHandler(this.menuCopyItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.AccessibleDescription = null;
            this.toolStripMenuItem2.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            // 
            // menuCopySetting
            // 
            this.menuCopySetting.AccessibleDescription = null;
            this.menuCopySetting.AccessibleName = null;
            resources.ApplyResources(this.menuCopySetting, "menuCopySetting");
            this.menuCopySetting.BackgroundImage = null;
            this.menuCopySetting.Name = "menuCopySetting";
            this.menuCopySetting.ShortcutKeyDisplayString = null;
            this.menuCopySetting.Click += new System.EventHandler(this.menuCopySetting_Click);
            // 
            // menuPasteSetting
            // 
            this.menuPasteSetting.AccessibleDescription = null;
            this.menuPasteSetting.AccessibleName = null;
            resources.ApplyResources(this.menuPasteSetting, "menuPasteSetting");
            this.menuPasteSetting.BackgroundImage = null;
            this.menuPasteSetting.Name = "menuPasteSetting";
            this.menuPasteSetting.ShortcutKeyDisplayString = null;
            this.menuPasteSetting.Click += new System.EventHandler(this.menuPasteSetting_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.AccessibleDescription = null;
            this.toolStripMenuItem8.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem8, "toolStripMenuItem8");
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            // 
            // menuUpperSetting
            // 
            this.menuUpperSetting.AccessibleDescription = null;
            this.menuUpperSetting.AccessibleName = null;
            resources.ApplyResources(this.menuUpperSetting, "menuUpperSetting");
            this.menuUpperSetting.BackgroundImage = null;
            this.menuUpperSetting.Name = "menuUpperSetting";
            this.menuUpperSetting.ShortcutKeyDisplayString = null;
            this.menuUpperSetting.Click += new System.EventHandler(this.menuUpperSetting_Click);
            // 
            // menuReplaceDevice
            // 
            this.menuReplaceDevice.AccessibleDescription = null;
            this.menuReplaceDevice.AccessibleName = null;
            resources.ApplyResources(this.menuReplaceDevice, "menuReplaceDevice");
            this.menuReplaceDevice.BackgroundImage = null;
            this.menuReplaceDevice.Name = "menuReplaceDevice";
            this.menuReplaceDevice.ShortcutKeyDisplayString = null;
            this.menuReplaceDevice.Click += new System.EventHandler(this.menuReplaceDevice_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.AccessibleDescription = null;
            this.toolStripSeparator6.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // menuImportLabel
            // 
            this.menuImportLabel.AccessibleDescription = null;
            this.menuImportLabel.AccessibleName = null;
            resources.ApplyResources(this.menuImportLabel, "menuImportLabel");
            this.menuImportLabel.BackgroundImage = null;
            this.menuImportLabel.Name = "menuImportLabel";
            this.menuImportLabel.ShortcutKeyDisplayString = null;
            this.menuImportLabel.Click += new System.EventHandler(this.menuImportLabel_Click);
            // 
            // menuReleaseLabel
            // 
            this.menuReleaseLabel.AccessibleDescription = null;
            this.menuReleaseLabel.AccessibleName = null;
            resources.ApplyResources(this.menuReleaseLabel, "menuReleaseLabel");
            this.menuReleaseLabel.BackgroundImage = null;
            this.menuReleaseLabel.Name = "menuReleaseLabel";
            this.menuReleaseLabel.ShortcutKeyDisplayString = null;
            this.menuReleaseLabel.Click += new System.EventHandler(this.menuReleaseLabel_Click);
            // 
            // menuUpdateLabel
            // 
            this.menuUpdateLabel.AccessibleDescription = null;
            this.menuUpdateLabel.AccessibleName = null;
            resources.ApplyResources(this.menuUpdateLabel, "menuUpdateLabel");
            this.menuUpdateLabel.BackgroundImage = null;
            this.menuUpdateLabel.Name = "menuUpdateLabel";
            this.menuUpdateLabel.ShortcutKeyDisplayString = null;
            this.menuUpdateLabel.Click += new System.EventHandler(this.menuUpdateLabel_Click);
            // 
            // menuImportComment
            // 
            this.menuImportComment.AccessibleDescription = null;
            this.menuImportComment.AccessibleName = null;
            resources.ApplyResources(this.menuImportComment, "menuImportComment");
            this.menuImportComment.BackgroundImage = null;
            this.menuImportComment.Name = "menuImportComment";
            this.menuImportComment.ShortcutKeyDisplayString = null;
            this.menuImportComment.Click += new System.EventHandler(this.menuImportComment_Click);
            // 
            // menuOnline
            // 
            this.menuOnline.AccessibleDescription = null;
            this.menuOnline.AccessibleName = null;
            resources.ApplyResources(this.menuOnline, "menuOnline");
            this.menuOnline.BackgroundImage = null;
            this.menuOnline.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuConnection,
            this.toolStripMenuItem3,
            this.menuOnlineRead,
            this.menuOnlineWrite,
            this.menuOnlineCompare,
            this.toolStripMenuItem4,
            this.menuManagementTool,
            this.menuFileBrowser,
            this.recipeExectionOperationToolStripMenuItem});
            this.menuOnline.Name = "menuOnline";
            this.menuOnline.ShortcutKeyDisplayString = null;
            // 
            // menuConnection
            // 
            this.menuConnection.AccessibleDescription = null;
            this.menuConnection.AccessibleName = null;
            resources.ApplyResources(this.menuConnection, "menuConnection");
            this.menuConnection.BackgroundImage = null;
            this.menuConnection.Name = "menuConnection";
            this.menuConnection.ShortcutKeyDisplayString = null;
            this.menuConnection.Click += new System.EventHandler(this.menuConnection_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.AccessibleDescription = null;
            this.toolStripMenuItem3.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            // 
            // menuOnlineRead
            // 
            this.menuOnlineRead.AccessibleDescription = null;
            this.menuOnlineRead.AccessibleName = null;
            resources.ApplyResources(this.menuOnlineRead, "menuOnlineRead");
            this.menuOnlineRead.BackgroundImage = null;
            this.menuOnlineRead.Name = "menuOnlineRead";
            this.menuOnlineRead.ShortcutKeyDisplayString = null;
            this.menuOnlineRead.Click += new System.EventHandler(this.menuOnlineRead_Click);
            // 
            // menuOnlineWrite
            // 
            this.menuOnlineWrite.AccessibleDescription = null;
            this.menuOnlineWrite.AccessibleName = null;
            resources.ApplyResources(this.menuOnlineWrite, "menuOnlineWrite");
            this.menuOnlineWrite.BackgroundImage = null;
            this.menuOnlineWrite.Name = "menuOnlineWrite";
            this.menuOnlineWrite.ShortcutKeyDisplayString = null;
            this.menuOnlineWrite.Click += new System.EventHandler(this.menuOnlineWrite_Click);
            // 
            // menuOnlineCompare
            // 
            this.menuOnlineCompare.AccessibleDescription = null;
            this.menuOnlineCompare.AccessibleName = null;
            resources.ApplyResources(this.menuOnlineCompare, "menuOnlineCompare");
            this.menuOnlineCompare.BackgroundImage = null;
            this.menuOnlineCompare.Name = "menuOnlineCompare";
            this.menuOnlineCompare.ShortcutKeyDisplayString = null;
            this.menuOnlineCompare.Click += new System.EventHandler(this.menuOnlineCompare_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.AccessibleDescription = null;
            this.toolStripMenuItem4.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            // 
            // menuManagementTool
            // 
            this.menuManagementTool.AccessibleDescription = null;
            this.menuManagementTool.AccessibleName = null;
            resources.ApplyResources(this.menuManagementTool, "menuManagementTool");
            this.menuManagementTool.BackgroundImage = null;
            this.menuManagementTool.Name = "menuManagementTool";
            this.menuManagementTool.ShortcutKeyDisplayString = null;
            this.menuManagementTool.Click += new System.EventHandler(this.menuManagementTool_Click);
            // 
            // menuFileBrowser
            // 
            this.menuFileBrowser.AccessibleDescription = null;
            this.menuFileBrowser.AccessibleName = null;
            resources.ApplyResources(this.menuFileBrowser, "menuFileBrowser");
            this.menuFileBrowser.BackgroundImage = null;
            this.menuFileBrowser.Name = "menuFileBrowser";
            this.menuFileBrowser.ShortcutKeyDisplayString = null;
            this.menuFileBrowser.Click += new System.EventHandler(this.menuFileBrowser_Click);
            // 
            // recipeExectionOperationToolStripMenuItem
            // 
            this.recipeExectionOperationToolStripMenuItem.AccessibleDescription = null;
            this.recipeExectionOperationToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.recipeExectionOperationToolStripMenuItem, "recipeExectionOperationToolStripMenuItem");
            this.recipeExectionOperationToolStripMenuItem.BackgroundImage = null;
            this.recipeExectionOperationToolStripMenuItem.Name = "recipeExectionOperationToolStripMenuItem";
            this.recipeExectionOperationToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.recipeExectionOperationToolStripMenuItem.Click += new System.EventHandler(this.recipeExectionOperationToolStripMenuItem_Click);
            // 
            // menuTool
            // 
            this.menuTool.AccessibleDescription = null;
            this.menuTool.AccessibleName = null;
            resources.ApplyResources(this.menuTool, "menuTool");
            this.menuTool.BackgroundImage = null;
            this.menuTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMLViewer,
            this.menuRecipe});
            this.menuTool.Name = "menuTool";
            this.menuTool.ShortcutKeyDisplayString = null;
            // 
            // menuMLViewer
            // 
            this.menuMLViewer.AccessibleDescription = null;
            this.menuMLViewer.AccessibleName = null;
            resources.ApplyResources(this.menuMLViewer, "menuMLViewer");
            this.menuMLViewer.BackgroundImage = null;
            this.menuMLViewer.Name = "menuMLViewer";
            this.menuMLViewer.ShortcutKeyDisplayString = null;
            this.menuMLViewer.Click += new System.EventHandler(this.menuMLViewer_Click);
            // 
            // menuRecipe
            // 
            this.menuRecipe.AccessibleDescription = null;
            this.menuRecipe.AccessibleName = null;
            resources.ApplyResources(this.menuRecipe, "menuRecipe");
            this.menuRecipe.BackgroundImage = null;
            this.menuRecipe.Name = "menuRecipe";
            this.menuRecipe.ShortcutKeyDisplayString = null;
            this.menuRecipe.Click += new System.EventHandler(this.menuRecipe_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.AccessibleDescription = null;
            this.menuHelp.AccessibleName = null;
            resources.ApplyResources(this.menuHelp, "menuHelp");
            this.menuHelp.BackgroundImage = null;
            this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuVersion,
            this.menuMelfansWeb,
            this.toolStripSeparator5,
            this.menuOpenUsersManual});
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.ShortcutKeyDisplayString = null;
            // 
            // menuVersion
            // 
            this.menuVersion.AccessibleDescription = null;
            this.menuVersion.AccessibleName = null;
            resources.ApplyResources(this.menuVersion, "menuVersion");
            this.menuVersion.BackgroundImage = null;
            this.menuVersion.Name = "menuVersion";
            this.menuVersion.ShortcutKeyDisplayString = null;
            this.menuVersion.Click += new System.EventHandler(this.menuVersion_Click);
            // 
            // menuMelfansWeb
            // 
            this.menuMelfansWeb.AccessibleDescription = null;
            this.menuMelfansWeb.AccessibleName = null;
            resources.ApplyResources(this.menuMelfansWeb, "menuMelfansWeb");
            this.menuMelfansWeb.BackgroundImage = null;
            this.menuMelfansWeb.Name = "menuMelfansWeb";
            this.menuMelfansWeb.ShortcutKeyDisplayString = null;
            this.menuMelfansWeb.Click += new System.EventHandler(this.menuMelfansWeb_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.AccessibleDescription = null;
            this.toolStripSeparator5.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // menuOpenUsersManual
            // 
            this.menuOpenUsersManual.AccessibleDescription = null;
            this.menuOpenUsersManual.AccessibleName = null;
            resources.ApplyResources(this.menuOpenUsersManual, "menuOpenUsersManual");
            this.menuOpenUsersManual.BackgroundImage = null;
            this.menuOpenUsersManual.Name = "menuOpenUsersManual";
            this.menuOpenUsersManual.ShortcutKeyDisplayString = null;
            this.menuOpenUsersManual.Click += new System.EventHandler(this.menuOpenUsersManual_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.AccessibleDescription = null;
            this.statusStrip1.AccessibleName = null;
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.BackgroundImage = null;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusBarIpAddress,
            this.statusBarUserName,
            this.statusBarSettingCount});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // statusBarIpAddress
            // 
            this.statusBarIpAddress.AccessibleDescription = null;
            this.statusBarIpAddress.AccessibleName = null;
            resources.ApplyResources(this.statusBarIpAddress, "statusBarIpAddress");
            this.statusBarIpAddress.BackgroundImage = null;
            this.statusBarIpAddress.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.statusBarIpAddress.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.statusBarIpAddress.Name = "statusBarIpAddress";
            // 
            // statusBarUserName
            // 
            this.statusBarUserName.AccessibleDescription = null;
            this.statusBarUserName.AccessibleName = null;
            resources.ApplyResources(this.statusBarUserName, "statusBarUserName");
            this.statusBarUserName.BackgroundImage = null;
            this.statusBarUserName.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.statusBarUserName.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.statusBarUserName.Name = "statusBarUserName";
            // 
            // statusBarSettingCount
            // 
            this.statusBarSettingCount.AccessibleDescription = null;
            this.statusBarSettingCount.AccessibleName = null;
            resources.ApplyResources(this.statusBarSettingCount, "statusBarSettingCount");
            this.statusBarSettingCount.BackgroundImage = null;
            this.statusBarSettingCount.Name = "statusBarSettingCount";
            this.statusBarSettingCount.Spring = true;
            // 
            // openFileDialog1
            // 
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // unitControlWorker
            // 
            this.unitControlWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.unitControlWorker_DoWork);
            this.unitControlWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.unitControlWorker_RunWorkerCompleted);
            // 
            // folderBrowserDialog1
            // 
            resources.ApplyResources(this.folderBrowserDialog1, "folderBrowserDialog1");
            // 
            // openImportProjectFileDialog
            // 
            resources.ApplyResources(this.openImportProjectFileDialog, "openImportProjectFileDialog");
            // 
            // BaseForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "BaseForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.BaseForm_Load);
            this.Shown += new System.EventHandler(this.BaseForm_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BaseForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BaseForm_FormClosing);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.toolBarStrip.ResumeLayout(false);
            this.toolBarStrip.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
