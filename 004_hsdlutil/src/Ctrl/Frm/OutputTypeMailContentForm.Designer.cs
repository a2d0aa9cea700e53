namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    partial class OutputTypeMailContentForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputTypeMailContentForm));
            this.lblNumberCsvOutputType = new System.Windows.Forms.Label();
            this.cmbNumberCsvOutputType = new System.Windows.Forms.ComboBox();
            this.lblDigit = new System.Windows.Forms.Label();
            this.numDigit = new System.Windows.Forms.NumericUpDown();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numDigit)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNumberCsvOutputType
            // 
            resources.ApplyResources(this.lblNumberCsvOutputType, "lblNumberCsvOutputType");
            this.lblNumberCsvOutputType.Name = "lblNumberCsvOutputType";
            // 
            // cmbNumberCsvOutputType
            // 
            resources.ApplyResources(this.cmbNumberCsvOutputType, "cmbNumberCsvOutputType");
            this.cmbNumberCsvOutputType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNumberCsvOutputType.Name = "cmbNumberCsvOutputType";
            // 
            // lblDigit
            // 
            resources.ApplyResources(this.lblDigit, "lblDigit");
            this.lblDigit.Name = "lblDigit";
            // 
            // numDigit
            // 
            resources.ApplyResources(this.numDigit, "numDigit");
            this.numDigit.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numDigit.Name = "numDigit";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // OutputTypeMailContentForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblNumberCsvOutputType);
            this.Controls.Add(this.cmbNumberCsvOutputType);
            this.Controls.Add(this.lblDigit);
            this.Controls.Add(this.numDigit);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OutputTypeMailContentForm";
            this.Load += new System.EventHandler(this.form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numDigit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblNumberCsvOutputType;
        private System.Windows.Forms.Label lblDigit;
    }
}
