namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    partial class OnlineWriteProgressForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineWriteProgressForm));
            this.lblProgress = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.timDisplayUpdate = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorkerSettingDataCreate = new System.ComponentModel.BackgroundWorker();
            this.timTimeoutServer = new System.Timers.Timer();
            this.ConnectWorker = new System.ComponentModel.BackgroundWorker();
            this.DeleteAndMakeDirWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.timTimeoutServer)).BeginInit();
            this.SuspendLayout();
            // 
            // lblProgress
            // 
            resources.ApplyResources(this.lblProgress, "lblProgress");
            this.lblProgress.Name = "lblProgress";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // timDisplayUpdate
            // 
            this.timDisplayUpdate.Enabled = true;
            this.timDisplayUpdate.Interval = 50;
            this.timDisplayUpdate.Tick += new System.EventHandler(this.timDisplayUpdate_Tick);
            // 
            // backgroundWorkerSettingDataCreate
            // 
            this.backgroundWorkerSettingDataCreate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerSettingDataCreate_DoWork);
            this.backgroundWorkerSettingDataCreate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerSettingDataCreate_RunWorkerCompleted);
            // 
            // timTimeoutServer
            // 
            this.timTimeoutServer.AutoReset = false;
            this.timTimeoutServer.Interval = 300000D;
            this.timTimeoutServer.SynchronizingObject = this;
            this.timTimeoutServer.Elapsed += new System.Timers.ElapsedEventHandler(this.timTimeoutServer_Elapsed);
            // 
            // ConnectWorker
            // 
            this.ConnectWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ConnectWorker_DoWork);
            this.ConnectWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.ConnectWorker_RunWorkerCompleted);
            // 
            // DeleteAndMakeDirWorker
            // 
            this.DeleteAndMakeDirWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.DeleteAndMakeDirWorker_DoWork);
            this.DeleteAndMakeDirWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.DeleteAndMakeDirWorker_RunWorkerCompleted);
            // 
            // OnlineWriteProgressForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OnlineWriteProgressForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.OnlineWriteProgressForm_Load);
            this.Shown += new System.EventHandler(this.OnlineWriteProgressForm_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnlineWriteProgressForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.timTimeoutServer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Timer timDisplayUpdate;
        private System.ComponentModel.BackgroundWorker backgroundWorkerSettingDataCreate;
        private System.Timers.Timer timTimeoutServer;
        private System.ComponentModel.BackgroundWorker ConnectWorker;
        private System.ComponentModel.BackgroundWorker DeleteAndMakeDirWorker;
    }
}
