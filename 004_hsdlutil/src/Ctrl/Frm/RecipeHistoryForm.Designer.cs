using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    partial class RecipeHistoryForm
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecipeHistoryForm));
            this.lvwHistory = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // lvwHistory
            // 
            this.lvwHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwHistory.FullRowSelect = true;
            resources.ApplyResources(this.lvwHistory, "lvwHistory");
            this.lvwHistory.Name = "lvwHistory";
            this.lvwHistory.View = System.Windows.Forms.View.Details;
            // 
            // RecipeHistoryForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lvwHistory);
            this.Name = "RecipeHistoryForm";
            this.Text = Resources.MessageBoxCaption;
            this.ResumeLayout(false);
            this.Shown += new System.EventHandler(this.form_Shown);
        }

        private System.Windows.Forms.ListView lvwHistory;
    }
}
