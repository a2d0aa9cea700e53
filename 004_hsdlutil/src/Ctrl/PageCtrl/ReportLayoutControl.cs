/*
 * Shows the size of a report setting's Excel template and launches Excel-based layout editing.
 * EnterPage opens a DataManager change, and LeavePage commits it without any checks. The layout
 * button wraps ExcelLinkage.ConfigReport in its own StartChange and Commit, or Rollback on error.
 * On success it refreshes the size label and the status bar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
    /// <summary>
    /// 帳票設定の「レイアウト」ページ：帳票テンプレート（Excel）のサイズを表示し、
    /// 「レイアウト設定」で Excel 連携（ExcelLinkage.ConfigReport）を起動する
    /// </summary>
    public class ReportLayoutControl : PageControl
    {
        /// <summary>
        /// Passed with detail code 0 to the error shown when layout editing fails.
        /// </summary>
        private const UInt16 CLASS_CODE = 1051;

        private Label lblTemplate;
        private Button btnLayout;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportLayoutControl));
            this.lblTemplate = new System.Windows.Forms.Label();
            this.btnLayout = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTemplate
            // 
            resources.ApplyResources(this.lblTemplate, "lblTemplate");
            this.lblTemplate.Name = "lblTemplate";
            // 
            // btnLayout
            // 
            resources.ApplyResources(this.btnLayout, "btnLayout");
            this.btnLayout.Name = "btnLayout";
            this.btnLayout.UseVisualStyleBackColor = true;
            this.btnLayout.Click += new System.EventHandler(this.btnLayout_Click);
            // 
            // ReportLayoutControl
            // 
            this.Controls.Add(this.lblTemplate);
            this.Controls.Add(this.btnLayout);
            resources.ApplyResources(this, "$this");
            this.Name = "ReportLayoutControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public ReportLayoutControl()
        {
            InitializeComponent();
        }

        public override void EnterPage()
        {
            base.EnterPage();
            DataManager.GetInstance().StartChange();
            RedrawTemplate();
            this._isChanged = false;
        }

        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            base.LeavePage(ref isCanceled, isRequiredCheck);
            // Always commits; leaving this page is never cancelled, because the base leaves
            // isCanceled false.
            DataManager.GetInstance().Commit();
        }

        private void RedrawTemplate()
        {
            ReportSettingData setting = DataManager.GetInstance().SettingData.ReportSettingDataArray[this._settingControl.SettingIndex];
            // A missing setting or missing Excel data shows "-" instead of a size.
            byte[] template = setting == null || setting.ReportExcelData == null ? null : setting.ReportExcelData.ExcelEditFile;
            this.lblTemplate.Text = template == null ? "-" : string.Format("{0} KB", AppUtil.GetFileSizeKByte(template.Length));
        }

        private void btnLayout_Click(object sender, EventArgs e)
        {
            // Excel での変更（レイアウトと帳票ブック）はまとめて確定する（他の設定画面と同じく StartChange / Commit・Rollback）
            DataManager dataManager = DataManager.GetInstance();
            // If ConfigReport reports an error, the change is rolled back before the message is
            // shown, and the label is left as it was.
            dataManager.StartChange();
            AppCheckResult result = new ExcelLinkage().ConfigReport(dataManager, this._settingControl.SettingIndex);
            if (result.IsError)
            {
                dataManager.Rollback();
                result.ShowMessageBox(CLASS_CODE, 0);
                return;
            }
            // After a successful commit, the page is marked changed and the size label is
            // recomputed, since the template bytes may have been replaced.
            dataManager.Commit();
            this._isChanged = true;
            RedrawTemplate();
            AppManager.GetInstance().RedrawStatusBar();
        }
    }
}
