namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.UserCtrl
{
    partial class ScaleTransformControl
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

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScaleTransformControl));
            this.txtScaleTransform = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomScaleTransformGridTextBox();
            this.SuspendLayout();
            // 
            // txtScaleTransform
            // 
            resources.ApplyResources(this.txtScaleTransform, "txtScaleTransform");
            this.txtScaleTransform.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtScaleTransform.MaxLength = 64;
            this.txtScaleTransform.Name = "txtScaleTransform";
            this.txtScaleTransform.TextChanged += new System.EventHandler(this.txtScaleTransform_TextChanged);
            // 
            // ScaleTransformControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.txtScaleTransform);
            this.Name = "ScaleTransformControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomScaleTransformGridTextBox txtScaleTransform;
    }
}
