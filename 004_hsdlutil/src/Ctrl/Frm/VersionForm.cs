using System;
using System.Reflection;
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// バージョン情報画面：アセンブリの製品名とバージョンを表示する
    /// </summary>
    public class VersionForm : DialogForm
    {
        private Label lblProductName;
        private Label lblVersion;
        private Label lblMinorVersion;
        private Button btnOk;

        public VersionForm()
        {
            InitializeComponent();

            Assembly assembly = Assembly.GetExecutingAssembly();
            Version version = assembly.GetName().Version;
            lblProductName.Text = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
            lblVersion.Text = string.Format(Properties.Resources.VersionFormAssemblyVersionFormat, version.Major, version.Minor, version.Build);
            lblMinorVersion.Text = AppManager.GetInstance().IsClickOnce
                ? Properties.Resources.VersionFormMinorVersionClickOnceText
                : string.Format(Properties.Resources.VersionFormMinorVersionFormat, version.Revision);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VersionForm));
            this.lblProductName = new Label();
            this.lblVersion = new Label();
            this.lblMinorVersion = new Label();
            this.btnOk = new Button();
            this.SuspendLayout();
            // 
            // lblProductName
            // 
            resources.ApplyResources(this.lblProductName, "lblProductName");
            this.lblProductName.Name = "lblProductName";
            // 
            // lblVersion
            // 
            resources.ApplyResources(this.lblVersion, "lblVersion");
            this.lblVersion.Name = "lblVersion";
            // 
            // lblMinorVersion
            // 
            resources.ApplyResources(this.lblMinorVersion, "lblMinorVersion");
            this.lblMinorVersion.Name = "lblMinorVersion";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // VersionForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblMinorVersion);
            this.Controls.Add(this.btnOk);
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnOk;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VersionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }
}
