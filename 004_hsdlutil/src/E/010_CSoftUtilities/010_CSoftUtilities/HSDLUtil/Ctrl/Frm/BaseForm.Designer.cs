namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    public partial class BaseForm : DialogForm
    {
        private const ushort CLASS_CODE = 769;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem menuProject;
        private System.Windows.Forms.ToolStripMenuItem menuEdit;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.ToolStrip toolBarStrip;
        private System.Windows.Forms.ToolStripButton btnCreateProject;
        private System.Windows.Forms.ToolStripMenuItem menuOnline;
        private System.Windows.Forms.ToolStripMenuItem menuHelp;
        private System.Windows.Forms.ToolStripButton btnOpenProject;
        private System.Windows.Forms.ToolStripButton btnSaveProject;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnOnlineRead;
        private System.Windows.Forms.ToolStripButton btnOnlineWrite;
        private System.Windows.Forms.ImageList treeViewIcon;
        private System.Windows.Forms.ToolStripMenuItem menuVersion;
        private System.Windows.Forms.ToolStripMenuItem menuCreateProject;
        private System.Windows.Forms.ToolStripMenuItem menuOpenProject;
        private System.Windows.Forms.ToolStripMenuItem menuSaveProject;
        private System.Windows.Forms.ToolStripMenuItem menuSaveAsProject;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem menuExitApplication;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btnCopySetting;
        private System.Windows.Forms.ToolStripMenuItem menuAddItem;
        private System.Windows.Forms.ToolStripMenuItem menuDeleteItem;
        private System.Windows.Forms.ToolStripMenuItem menuCopyItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem menuUpperSetting;
        private System.Windows.Forms.ToolStripMenuItem menuConnection;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem menuOnlineWrite;
        private System.Windows.Forms.ToolStripMenuItem menuOnlineRead;
        private System.Windows.Forms.ToolStripMenuItem menuOnlineCompare;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem menuMelfansWeb;
        private System.Windows.Forms.ToolStripStatusLabel statusBarIpAddress;
        private System.Windows.Forms.ToolStripStatusLabel statusBarUserName;
        private System.Windows.Forms.ToolStripStatusLabel statusBarSettingCount;
        private System.Windows.Forms.ToolStripMenuItem menuRecentFile;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem menuFileBrowser;
        private System.Windows.Forms.ToolStripMenuItem menuExport;
        private System.Windows.Forms.ToolStripMenuItem menuExportUnitFile;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripButton btnAddItem;
        private System.Windows.Forms.ToolStripButton btnDeleteItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuCopySetting;
        private System.Windows.Forms.ToolStripMenuItem menuPasteSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripButton btnPasteSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btnFileBrowser;
        private System.Windows.Forms.ToolStripMenuItem menuManagementTool;
        private System.Windows.Forms.ToolStripMenuItem menuReplaceDevice;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem menuOpenUsersManual;
        private System.Windows.Forms.ToolStripMenuItem menuTool;
        private System.Windows.Forms.ToolStripMenuItem menuMLViewer;
        private System.ComponentModel.BackgroundWorker unitControlWorker;
        private System.Windows.Forms.ToolStripButton btnOnlineDiagnosis;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem contextMenuAddItem;
        private System.Windows.Forms.ToolStripMenuItem contextMenuDeleteItem;
        private System.Windows.Forms.ToolStripMenuItem contextMenuCopyItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem menuImportLabel;
        private System.Windows.Forms.ToolStripMenuItem menuReleaseLabel;
        private System.Windows.Forms.ToolStripMenuItem menuUpdateLabel;
        private System.Windows.Forms.ToolStripMenuItem menuImportComment;
        private System.Windows.Forms.ToolStripMenuItem menuRecipe;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ImportProjectFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExportCsvFileToolStripMenuItem;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.OpenFileDialog openImportProjectFileDialog;
        private System.Windows.Forms.ToolStripMenuItem recipeExectionOperationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ImportCsvFileToolStripMenuItem;

        private GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl.FormControl activeForm;
        private System.Windows.Forms.TreeNode rootNode;
        private bool isTreeLocked;
        private UnitControlResult control_result;
        private int widthBk;
        private int heightBk;
        private bool isLockBtnCreateProject;
        private bool isLockBtnOpenProject;
        private bool isLockBtnSaveProject;
        private bool isLockMenuCreateProject;
        private bool isLockMenuOpenProject;
        private bool isLockRecentFile;
        private bool isLockMenuSaveProject;
        private bool isLockMenuSaveAsProject;
        private bool isLockMenuImportProjectFile;
        private bool isLockMenuImportCsvFile;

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
    }
}
