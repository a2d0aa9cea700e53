namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    public partial class OnlinePingProgressForm
    {
        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 進捗ラベル
        /// </summary>
        private System.Windows.Forms.Label lblProgress;

        /// <summary>
        /// 中止ボタン
        /// </summary>
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// 接続タイムアウト監視用タイマ
        /// </summary>
        private System.Windows.Forms.Timer timTimeout;

        /// <summary>
        /// 更新タイマ
        /// </summary>
        private System.Windows.Forms.Timer timUpdate;

        /// <summary>
        /// 接続ワーカー
        /// </summary>
        private System.ComponentModel.BackgroundWorker ConnectWorker;

        /// <summary>
        /// プログレスバー
        /// </summary>
        private System.Windows.Forms.ProgressBar progressBar;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合はtrue</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlinePingProgressForm));
            this.lblProgress = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.timTimeout = new System.Windows.Forms.Timer(this.components);
            this.timUpdate = new System.Windows.Forms.Timer(this.components);
            this.ConnectWorker = new System.ComponentModel.BackgroundWorker();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();

            // lblProgress
            resources.ApplyResources(this.lblProgress, "lblProgress");
            this.lblProgress.Name = "lblProgress";

            // btnCancel
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            // timTimeout
            this.timTimeout.Interval = 300000;
            this.timTimeout.Tick += new System.EventHandler(this.timTimeout_Tick);

            // timUpdate
            this.timUpdate.Tick += new System.EventHandler(this.timUpdate_Tick);

            // ConnectWorker
            this.ConnectWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ConnectWorker_DoWork);
            this.ConnectWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.ConnectWorker_RunWorkerCompleted);

            // progressBar
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;

            // OnlinePingProgressForm
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OnlinePingProgressForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.OnlinePingProgressForm_Load);
            this.Shown += new System.EventHandler(this.OnlinePingProgressForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
