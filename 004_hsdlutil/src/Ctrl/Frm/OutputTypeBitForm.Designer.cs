namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    partial class OutputTypeBitForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputTypeBitForm));
            this.lblBitOutputType = new System.Windows.Forms.Label();
            this.cmbBitOutputType = new System.Windows.Forms.ComboBox();
            this.lblOn = new System.Windows.Forms.Label();
            this.txtOn = new System.Windows.Forms.TextBox();
            this.lblOff = new System.Windows.Forms.Label();
            this.txtOff = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblBitOutputType
            // 
            resources.ApplyResources(this.lblBitOutputType, "lblBitOutputType");
            this.lblBitOutputType.Name = "lblBitOutputType";
            // 
            // cmbBitOutputType
            // 
            resources.ApplyResources(this.cmbBitOutputType, "cmbBitOutputType");
            this.cmbBitOutputType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBitOutputType.Name = "cmbBitOutputType";
            this.cmbBitOutputType.SelectedIndexChanged += new System.EventHandler(this.cmbBitOutputType_SelectedIndexChanged);
            // 
            // lblOn
            // 
            resources.ApplyResources(this.lblOn, "lblOn");
            this.lblOn.Name = "lblOn";
            // 
            // txtOn
            // 
            resources.ApplyResources(this.txtOn, "txtOn");
            this.txtOn.Name = "txtOn";
            // 
            // lblOff
            // 
            resources.ApplyResources(this.lblOff, "lblOff");
            this.lblOff.Name = "lblOff";
            // 
            // txtOff
            // 
            resources.ApplyResources(this.txtOff, "txtOff");
            this.txtOff.Name = "txtOff";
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
            // OutputTypeBitForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblBitOutputType);
            this.Controls.Add(this.cmbBitOutputType);
            this.Controls.Add(this.lblOn);
            this.Controls.Add(this.txtOn);
            this.Controls.Add(this.lblOff);
            this.Controls.Add(this.txtOff);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OutputTypeBitForm";
            this.Load += new System.EventHandler(this.form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblBitOutputType;
        private System.Windows.Forms.Label lblOn;
        private System.Windows.Forms.Label lblOff;
    }
}
