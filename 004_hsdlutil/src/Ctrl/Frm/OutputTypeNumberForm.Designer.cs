namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    partial class OutputTypeNumberForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputTypeNumberForm));
            this.lblNumberCsvOutputType = new System.Windows.Forms.Label();
            this.cmbNumberCsvOutputType = new System.Windows.Forms.ComboBox();
            this.lblDigit = new System.Windows.Forms.Label();
            this.numDigit = new System.Windows.Forms.NumericUpDown();
            this.lblNumberBinaryOutputType = new System.Windows.Forms.Label();
            this.cmbNumberBinaryOutputType = new System.Windows.Forms.ComboBox();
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
            // lblNumberBinaryOutputType
            // 
            resources.ApplyResources(this.lblNumberBinaryOutputType, "lblNumberBinaryOutputType");
            this.lblNumberBinaryOutputType.Name = "lblNumberBinaryOutputType";
            // 
            // cmbNumberBinaryOutputType
            // 
            resources.ApplyResources(this.cmbNumberBinaryOutputType, "cmbNumberBinaryOutputType");
            this.cmbNumberBinaryOutputType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNumberBinaryOutputType.Name = "cmbNumberBinaryOutputType";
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
            // OutputTypeNumberForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblNumberCsvOutputType);
            this.Controls.Add(this.cmbNumberCsvOutputType);
            this.Controls.Add(this.lblDigit);
            this.Controls.Add(this.numDigit);
            this.Controls.Add(this.lblNumberBinaryOutputType);
            this.Controls.Add(this.cmbNumberBinaryOutputType);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OutputTypeNumberForm";
            this.Load += new System.EventHandler(this.form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numDigit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblNumberCsvOutputType;
        private System.Windows.Forms.Label lblDigit;
        private System.Windows.Forms.Label lblNumberBinaryOutputType;
    }
}
