namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    partial class RecipeOpenErrorForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecipeOpenErrorForm));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.lblRecipeOpenErrorTitle = new System.Windows.Forms.Label();
			this.btnDetail = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.Name = "btnOk";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// lblRecipeOpenErrorTitle
			// 
			resources.ApplyResources(this.lblRecipeOpenErrorTitle, "lblRecipeOpenErrorTitle");
			this.lblRecipeOpenErrorTitle.Name = "lblRecipeOpenErrorTitle";
			// 
			// btnDetail
			// 
			resources.ApplyResources(this.btnDetail, "btnDetail");
			this.btnDetail.Name = "btnDetail";
			this.btnDetail.UseVisualStyleBackColor = true;
			this.btnDetail.Click += new System.EventHandler(btnDetail_Click);
			// 
			// RecipeOpenErrorForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.btnDetail);
			this.Controls.Add(this.lblRecipeOpenErrorTitle);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.DialogAcceptButton = btnOk;
			this.DialogCancelButton = btnCancel;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RecipeOpenErrorForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.RecipeOpenErrorForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

        #endregion

        /// <summary>キャンセルボタン</summary>
        private System.Windows.Forms.Button btnCancel;
        /// <summary>OKボタン</summary>
        private System.Windows.Forms.Button btnOk;
		/// <summary>レシピファイル整合性チェックエラー表題ラベル</summary>
		private System.Windows.Forms.Label lblRecipeOpenErrorTitle;
		/// <summary>詳細ボタン</summary>
		private System.Windows.Forms.Button btnDetail;
    }
}
