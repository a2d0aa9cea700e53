namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    partial class RcpExecOpeForm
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

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RcpExecOpeForm));
            this.lsvRcpFile = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomListView(this.components);
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lblTestButtonExplanation = new System.Windows.Forms.Label();
            this.rdoRcpRead = new System.Windows.Forms.RadioButton();
            this.rdoRcpWrite = new System.Windows.Forms.RadioButton();
            this.laRecordNo = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnExec = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtRecordNum = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.fileListGetWorker = new System.ComponentModel.BackgroundWorker();
            this.ConnectWorker = new System.ComponentModel.BackgroundWorker();
            this.RCPExecOpeWorker = new System.ComponentModel.BackgroundWorker();
            this.btnErrorHistory = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lsvRcpFile
            // 
            this.lsvRcpFile.AccessibleDescription = null;
            this.lsvRcpFile.AccessibleName = null;
            resources.ApplyResources(this.lsvRcpFile, "lsvRcpFile");
            this.lsvRcpFile.BackgroundImage = null;
            this.lsvRcpFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName});
            this.lsvRcpFile.HideSelection = false;
            this.lsvRcpFile.MultiSelect = false;
            this.lsvRcpFile.Name = "lsvRcpFile";
            this.lsvRcpFile.ShowItemToolTips = true;
            this.lsvRcpFile.SmallImageList = this.imageList1;
            this.lsvRcpFile.UseCompatibleStateImageBehavior = false;
            this.lsvRcpFile.View = System.Windows.Forms.View.Details;
            this.lsvRcpFile.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lsvRcpFile_ColumnClick);
            // 
            // columnName
            // 
            resources.ApplyResources(this.columnName, "columnName");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder1.gif");
            this.imageList1.Images.SetKeyName(1, "cfg.ico");
            this.imageList1.Images.SetKeyName(2, "csv.ico");
            this.imageList1.Images.SetKeyName(3, "bin.ico");
            this.imageList1.Images.SetKeyName(4, "etc.ico");
            this.imageList1.Images.SetKeyName(5, "system.ico");
            this.imageList1.Images.SetKeyName(6, "evt.ico");
            // 
            // lblTestButtonExplanation
            // 
            this.lblTestButtonExplanation.AccessibleDescription = null;
            this.lblTestButtonExplanation.AccessibleName = null;
            resources.ApplyResources(this.lblTestButtonExplanation, "lblTestButtonExplanation");
            this.lblTestButtonExplanation.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTestButtonExplanation.Name = "lblTestButtonExplanation";
            // 
            // rdoRcpRead
            // 
            this.rdoRcpRead.AccessibleDescription = null;
            this.rdoRcpRead.AccessibleName = null;
            resources.ApplyResources(this.rdoRcpRead, "rdoRcpRead");
            this.rdoRcpRead.BackgroundImage = null;
            this.rdoRcpRead.Checked = true;
            this.rdoRcpRead.Name = "rdoRcpRead";
            this.rdoRcpRead.TabStop = true;
            this.rdoRcpRead.UseVisualStyleBackColor = true;
            // 
            // rdoRcpWrite
            // 
            this.rdoRcpWrite.AccessibleDescription = null;
            this.rdoRcpWrite.AccessibleName = null;
            resources.ApplyResources(this.rdoRcpWrite, "rdoRcpWrite");
            this.rdoRcpWrite.BackgroundImage = null;
            this.rdoRcpWrite.Name = "rdoRcpWrite";
            this.rdoRcpWrite.UseVisualStyleBackColor = true;
            // 
            // laRecordNo
            // 
            this.laRecordNo.AccessibleDescription = null;
            this.laRecordNo.AccessibleName = null;
            resources.ApplyResources(this.laRecordNo, "laRecordNo");
            this.laRecordNo.Name = "laRecordNo";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // btnExec
            // 
            this.btnExec.AccessibleDescription = null;
            this.btnExec.AccessibleName = null;
            resources.ApplyResources(this.btnExec, "btnExec");
            this.btnExec.BackgroundImage = null;
            this.btnExec.Name = "btnExec";
            this.btnExec.UseVisualStyleBackColor = true;
            this.btnExec.Click += new System.EventHandler(this.btnExec_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.txtRecordNum);
            this.groupBox1.Controls.Add(this.laRecordNo);
            this.groupBox1.Controls.Add(this.lblTestButtonExplanation);
            this.groupBox1.Controls.Add(this.btnExec);
            this.groupBox1.Controls.Add(this.rdoRcpRead);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.rdoRcpWrite);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txtRecordNum
            // 
            this.txtRecordNum.AccessibleDescription = null;
            this.txtRecordNum.AccessibleName = null;
            resources.ApplyResources(this.txtRecordNum, "txtRecordNum");
            this.txtRecordNum.BackgroundImage = null;
            this.txtRecordNum.IntValue = 1;
            this.txtRecordNum.IsRequired = true;
            this.txtRecordNum.ItemName = null;
            this.txtRecordNum.Max = 256;
            this.txtRecordNum.Min = 1;
            this.txtRecordNum.Name = "txtRecordNum";
            this.txtRecordNum.StringValue = "1";
            // 
            // btnClose
            // 
            this.btnClose.AccessibleDescription = null;
            this.btnClose.AccessibleName = null;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackgroundImage = null;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.AccessibleDescription = null;
            this.btnUpdate.AccessibleName = null;
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.BackgroundImage = null;
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // fileListGetWorker
            // 
            this.fileListGetWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.fileListGetWorker_DoWork);
            this.fileListGetWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.fileListGetWorker_RunWorkerCompleted);
            // 
            // ConnectWorker
            // 
            this.ConnectWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ConnectWorker_DoWork);
            this.ConnectWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.ConnectWorker_RunWorkerCompleted);
            // 
            // RCPExecOpeWorker
            // 
            this.RCPExecOpeWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.RCPExecOpeWorker_DoWork);
            this.RCPExecOpeWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.RCPExecOpeWorker_RunWorkerCompleted);
            // 
            // btnErrorHistory
            // 
            this.btnErrorHistory.AccessibleDescription = null;
            this.btnErrorHistory.AccessibleName = null;
            resources.ApplyResources(this.btnErrorHistory, "btnErrorHistory");
            this.btnErrorHistory.BackgroundImage = null;
            this.btnErrorHistory.Name = "btnErrorHistory";
            this.btnErrorHistory.UseVisualStyleBackColor = true;
            this.btnErrorHistory.Click += new System.EventHandler(this.btnErrorHistory_Click);
            // 
            // RcpExecOpeForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.btnErrorHistory);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lsvRcpFile);
            this.DoubleBuffered = true;
            this.Font = null;
            this.Icon = null;
            this.MinimizeBox = false;
            this.Name = "RcpExecOpeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.RcpExecOpe_Load);
            this.Shown += new System.EventHandler(this.RcpExecOpe_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RcpExecOpe_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomListView lsvRcpFile;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.Label lblTestButtonExplanation;
        private System.Windows.Forms.RadioButton rdoRcpRead;
        private System.Windows.Forms.RadioButton rdoRcpWrite;
        private System.Windows.Forms.Label laRecordNo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnExec;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Label label6;
        private System.ComponentModel.BackgroundWorker fileListGetWorker;
        private System.ComponentModel.BackgroundWorker ConnectWorker;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox txtRecordNum;
        private System.Windows.Forms.ImageList imageList1;
        private System.ComponentModel.BackgroundWorker RCPExecOpeWorker;
        private System.Windows.Forms.Button btnErrorHistory;
    }
}
