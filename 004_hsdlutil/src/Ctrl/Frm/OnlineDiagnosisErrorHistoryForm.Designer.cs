using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    partial class OnlineDiagnosisErrorHistoryForm
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineDiagnosisErrorHistoryForm));
            this.lvwHistory = new System.Windows.Forms.ListView();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvwHistory
            // 
            this.lvwHistory.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lvwHistory.Columns.Add(Resources.ErrorHistoryGridDateText, 100);
            this.lvwHistory.Columns.Add(Resources.ErrorHistoryGridTimeText, 90);
            this.lvwHistory.Columns.Add(Resources.ErrorHistoryGridErrorCodeText, 90);
            this.lvwHistory.Columns.Add(Resources.ErrorHistoryGridErrorMessageText, 270);
            this.lvwHistory.FullRowSelect = true;
            resources.ApplyResources(this.lvwHistory, "lvwHistory");
            this.lvwHistory.Name = "lvwHistory";
            this.lvwHistory.View = System.Windows.Forms.View.Details;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // OnlineDiagnosisErrorHistoryForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lvwHistory);
            this.Controls.Add(this.btnClose);
            this.DialogCancelButton = this.btnClose;
            this.Name = "OnlineDiagnosisErrorHistoryForm";
            this.Text = Resources.MessageBoxCaption;
            this.ResumeLayout(false);
            this.Shown += new System.EventHandler(this.form_Shown);
        }

        private System.Windows.Forms.ListView lvwHistory;
        private System.Windows.Forms.Button btnClose;
    }
}
