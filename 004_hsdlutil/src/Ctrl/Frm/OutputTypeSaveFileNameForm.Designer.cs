namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    partial class OutputTypeSaveFileNameForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputTypeSaveFileNameForm));
            this.lblSaveFileOutputType = new System.Windows.Forms.Label();
            this.cmbSaveFileOutputType = new System.Windows.Forms.ComboBox();
            this.lblZeroPaddingDigit = new System.Windows.Forms.Label();
            this.numZeroPaddingDigit = new System.Windows.Forms.NumericUpDown();
            this.chkZeroPadding = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numZeroPaddingDigit)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSaveFileOutputType
            // 
            resources.ApplyResources(this.lblSaveFileOutputType, "lblSaveFileOutputType");
            this.lblSaveFileOutputType.Name = "lblSaveFileOutputType";
            // 
            // cmbSaveFileOutputType
            // 
            resources.ApplyResources(this.cmbSaveFileOutputType, "cmbSaveFileOutputType");
            this.cmbSaveFileOutputType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSaveFileOutputType.Name = "cmbSaveFileOutputType";
            // 
            // lblZeroPaddingDigit
            // 
            resources.ApplyResources(this.lblZeroPaddingDigit, "lblZeroPaddingDigit");
            this.lblZeroPaddingDigit.Name = "lblZeroPaddingDigit";
            // 
            // numZeroPaddingDigit
            // 
            resources.ApplyResources(this.numZeroPaddingDigit, "numZeroPaddingDigit");
            this.numZeroPaddingDigit.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numZeroPaddingDigit.Name = "numZeroPaddingDigit";
            // 
            // chkZeroPadding
            // 
            resources.ApplyResources(this.chkZeroPadding, "chkZeroPadding");
            this.chkZeroPadding.Name = "chkZeroPadding";
            this.chkZeroPadding.CheckedChanged += new System.EventHandler(this.chkZeroPadding_CheckedChanged);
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
            // OutputTypeSaveFileNameForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblSaveFileOutputType);
            this.Controls.Add(this.cmbSaveFileOutputType);
            this.Controls.Add(this.lblZeroPaddingDigit);
            this.Controls.Add(this.numZeroPaddingDigit);
            this.Controls.Add(this.chkZeroPadding);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OutputTypeSaveFileNameForm";
            this.Load += new System.EventHandler(this.form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numZeroPaddingDigit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSaveFileOutputType;
        private System.Windows.Forms.Label lblZeroPaddingDigit;
    }
}
