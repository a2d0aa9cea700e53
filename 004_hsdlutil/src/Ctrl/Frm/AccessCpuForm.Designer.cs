namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    partial class AccessCpuForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccessCpuForm));
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblAccessCpuType = new System.Windows.Forms.Label();
            this.cmbAccessCpuType = new System.Windows.Forms.ComboBox();
            this.lblPcSeriesType = new System.Windows.Forms.Label();
            this.cmbPcSeriesType = new System.Windows.Forms.ComboBox();
            this.lblMultiCpuType = new System.Windows.Forms.Label();
            this.cmbMultiCpuType = new System.Windows.Forms.ComboBox();
            this.lblOwnUnitType = new System.Windows.Forms.Label();
            this.cmbOwnUnitType = new System.Windows.Forms.ComboBox();
            this.lblOwnUnitIo = new System.Windows.Forms.Label();
            this.numOwnUnitIo = new System.Windows.Forms.NumericUpDown();
            this.lblOwnUnitStationNo = new System.Windows.Forms.Label();
            this.numOwnUnitStationNo = new System.Windows.Forms.NumericUpDown();
            this.lblOtherUnitType = new System.Windows.Forms.Label();
            this.cmbOtherUnitType = new System.Windows.Forms.ComboBox();
            this.lblOtherUnitIpAddress = new System.Windows.Forms.Label();
            this.txtOtherUnitIpAddress = new System.Windows.Forms.TextBox();
            this.lblOtherUnitNetworkNo = new System.Windows.Forms.Label();
            this.numOtherUnitNetworkNo = new System.Windows.Forms.NumericUpDown();
            this.lblOtherUnitStationNo = new System.Windows.Forms.Label();
            this.numOtherUnitStationNo = new System.Windows.Forms.NumericUpDown();
            this.chkRelay = new System.Windows.Forms.CheckBox();
            this.lblDifferentNetworkUnitType = new System.Windows.Forms.Label();
            this.cmbDifferentNetworkUnitType = new System.Windows.Forms.ComboBox();
            this.lblDifferentNetworkUnitIo = new System.Windows.Forms.Label();
            this.numDifferentNetworkUnitIo = new System.Windows.Forms.NumericUpDown();
            this.lblDifferentNetworkUnitNetworkNo = new System.Windows.Forms.Label();
            this.numDifferentNetworkUnitNetworkNo = new System.Windows.Forms.NumericUpDown();
            this.lblDifferentNetworkUnitStationNo = new System.Windows.Forms.Label();
            this.numDifferentNetworkUnitStationNo = new System.Windows.Forms.NumericUpDown();
            this.lblLabelGd2ProjectPath = new System.Windows.Forms.Label();
            this.txtLabelGd2ProjectPath = new System.Windows.Forms.TextBox();
            this.chkLabel = new System.Windows.Forms.CheckBox();
            this.lblCommentProjectType = new System.Windows.Forms.Label();
            this.cmbCommentProjectType = new System.Windows.Forms.ComboBox();
            this.lblCommentGd2ProjectPath = new System.Windows.Forms.Label();
            this.txtCommentGd2ProjectPath = new System.Windows.Forms.TextBox();
            this.lblCommentGd1ProjectPath = new System.Windows.Forms.Label();
            this.txtCommentGd1ProjectPath = new System.Windows.Forms.TextBox();
            this.chkComment = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numOwnUnitIo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOwnUnitStationNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOtherUnitNetworkNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOtherUnitStationNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDifferentNetworkUnitIo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDifferentNetworkUnitNetworkNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDifferentNetworkUnitStationNo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.TextChanged += new System.EventHandler(this.control_Changed);
            // 
            // lblAccessCpuType
            // 
            resources.ApplyResources(this.lblAccessCpuType, "lblAccessCpuType");
            // 
            // cmbAccessCpuType
            // 
            resources.ApplyResources(this.cmbAccessCpuType, "cmbAccessCpuType");
            this.cmbAccessCpuType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccessCpuType.TextChanged += new System.EventHandler(this.control_Changed);
            // 
            // lblPcSeriesType
            // 
            resources.ApplyResources(this.lblPcSeriesType, "lblPcSeriesType");
            // 
            // cmbPcSeriesType
            // 
            resources.ApplyResources(this.cmbPcSeriesType, "cmbPcSeriesType");
            this.cmbPcSeriesType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPcSeriesType.TextChanged += new System.EventHandler(this.control_Changed);
            // 
            // lblMultiCpuType
            // 
            resources.ApplyResources(this.lblMultiCpuType, "lblMultiCpuType");
            // 
            // cmbMultiCpuType
            // 
            resources.ApplyResources(this.cmbMultiCpuType, "cmbMultiCpuType");
            this.cmbMultiCpuType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMultiCpuType.TextChanged += new System.EventHandler(this.control_Changed);
            // 
            // lblOwnUnitType
            // 
            resources.ApplyResources(this.lblOwnUnitType, "lblOwnUnitType");
            // 
            // cmbOwnUnitType
            // 
            resources.ApplyResources(this.cmbOwnUnitType, "cmbOwnUnitType");
            this.cmbOwnUnitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOwnUnitType.TextChanged += new System.EventHandler(this.control_Changed);
            // 
            // lblOwnUnitIo
            // 
            resources.ApplyResources(this.lblOwnUnitIo, "lblOwnUnitIo");
            // 
            // numOwnUnitIo
            // 
            resources.ApplyResources(this.numOwnUnitIo, "numOwnUnitIo");
            this.numOwnUnitIo.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.numOwnUnitIo.TextChanged += new System.EventHandler(this.control_Changed);
            // 
            // lblOwnUnitStationNo
            // 
            resources.ApplyResources(this.lblOwnUnitStationNo, "lblOwnUnitStationNo");
            // 
            // numOwnUnitStationNo
            // 
            resources.ApplyResources(this.numOwnUnitStationNo, "numOwnUnitStationNo");
            this.numOwnUnitStationNo.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numOwnUnitStationNo.TextChanged += new System.EventHandler(this.control_Changed);
            // 
            // lblOtherUnitType
            // 
            resources.ApplyResources(this.lblOtherUnitType, "lblOtherUnitType");
            // 
            // cmbOtherUnitType
            // 
            resources.ApplyResources(this.cmbOtherUnitType, "cmbOtherUnitType");
            this.cmbOtherUnitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOtherUnitType.TextChanged += new System.EventHandler(this.control_Changed);
            // 
            // lblOtherUnitIpAddress
            // 
            resources.ApplyResources(this.lblOtherUnitIpAddress, "lblOtherUnitIpAddress");
            // 
            // txtOtherUnitIpAddress
            // 
            resources.ApplyResources(this.txtOtherUnitIpAddress, "txtOtherUnitIpAddress");
            this.txtOtherUnitIpAddress.TextChanged += new System.EventHandler(this.control_Changed);
            // 
            // lblOtherUnitNetworkNo
            // 
            resources.ApplyResources(this.lblOtherUnitNetworkNo, "lblOtherUnitNetworkNo");
            // 
            // numOtherUnitNetworkNo
            // 
            resources.ApplyResources(this.numOtherUnitNetworkNo, "numOtherUnitNetworkNo");
            this.numOtherUnitNetworkNo.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numOtherUnitNetworkNo.TextChanged += new System.EventHandler(this.control_Changed);
            // 
            // lblOtherUnitStationNo
            // 
            resources.ApplyResources(this.lblOtherUnitStationNo, "lblOtherUnitStationNo");
            // 
            // numOtherUnitStationNo
            // 
            resources.ApplyResources(this.numOtherUnitStationNo, "numOtherUnitStationNo");
            this.numOtherUnitStationNo.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numOtherUnitStationNo.TextChanged += new System.EventHandler(this.control_Changed);
            // 
            // chkRelay
            // 
            resources.ApplyResources(this.chkRelay, "chkRelay");
            this.chkRelay.TextChanged += new System.EventHandler(this.control_Changed);
            this.chkRelay.CheckedChanged += new System.EventHandler(this.control_Changed);
            // 
            // lblDifferentNetworkUnitType
            // 
            resources.ApplyResources(this.lblDifferentNetworkUnitType, "lblDifferentNetworkUnitType");
            // 
            // cmbDifferentNetworkUnitType
            // 
            resources.ApplyResources(this.cmbDifferentNetworkUnitType, "cmbDifferentNetworkUnitType");
            this.cmbDifferentNetworkUnitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDifferentNetworkUnitType.TextChanged += new System.EventHandler(this.control_Changed);
            // 
            // lblDifferentNetworkUnitIo
            // 
            resources.ApplyResources(this.lblDifferentNetworkUnitIo, "lblDifferentNetworkUnitIo");
            // 
            // numDifferentNetworkUnitIo
            // 
            resources.ApplyResources(this.numDifferentNetworkUnitIo, "numDifferentNetworkUnitIo");
            this.numDifferentNetworkUnitIo.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.numDifferentNetworkUnitIo.TextChanged += new System.EventHandler(this.control_Changed);
            // 
            // lblDifferentNetworkUnitNetworkNo
            // 
            resources.ApplyResources(this.lblDifferentNetworkUnitNetworkNo, "lblDifferentNetworkUnitNetworkNo");
            // 
            // numDifferentNetworkUnitNetworkNo
            // 
            resources.ApplyResources(this.numDifferentNetworkUnitNetworkNo, "numDifferentNetworkUnitNetworkNo");
            this.numDifferentNetworkUnitNetworkNo.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numDifferentNetworkUnitNetworkNo.TextChanged += new System.EventHandler(this.control_Changed);
            // 
            // lblDifferentNetworkUnitStationNo
            // 
            resources.ApplyResources(this.lblDifferentNetworkUnitStationNo, "lblDifferentNetworkUnitStationNo");
            // 
            // numDifferentNetworkUnitStationNo
            // 
            resources.ApplyResources(this.numDifferentNetworkUnitStationNo, "numDifferentNetworkUnitStationNo");
            this.numDifferentNetworkUnitStationNo.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numDifferentNetworkUnitStationNo.TextChanged += new System.EventHandler(this.control_Changed);
            // 
            // lblLabelGd2ProjectPath
            // 
            resources.ApplyResources(this.lblLabelGd2ProjectPath, "lblLabelGd2ProjectPath");
            // 
            // txtLabelGd2ProjectPath
            // 
            resources.ApplyResources(this.txtLabelGd2ProjectPath, "txtLabelGd2ProjectPath");
            this.txtLabelGd2ProjectPath.TextChanged += new System.EventHandler(this.control_Changed);
            // 
            // chkLabel
            // 
            resources.ApplyResources(this.chkLabel, "chkLabel");
            this.chkLabel.TextChanged += new System.EventHandler(this.control_Changed);
            this.chkLabel.CheckedChanged += new System.EventHandler(this.control_Changed);
            // 
            // lblCommentProjectType
            // 
            resources.ApplyResources(this.lblCommentProjectType, "lblCommentProjectType");
            // 
            // cmbCommentProjectType
            // 
            resources.ApplyResources(this.cmbCommentProjectType, "cmbCommentProjectType");
            this.cmbCommentProjectType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCommentProjectType.TextChanged += new System.EventHandler(this.control_Changed);
            // 
            // lblCommentGd2ProjectPath
            // 
            resources.ApplyResources(this.lblCommentGd2ProjectPath, "lblCommentGd2ProjectPath");
            // 
            // txtCommentGd2ProjectPath
            // 
            resources.ApplyResources(this.txtCommentGd2ProjectPath, "txtCommentGd2ProjectPath");
            this.txtCommentGd2ProjectPath.TextChanged += new System.EventHandler(this.control_Changed);
            // 
            // lblCommentGd1ProjectPath
            // 
            resources.ApplyResources(this.lblCommentGd1ProjectPath, "lblCommentGd1ProjectPath");
            // 
            // txtCommentGd1ProjectPath
            // 
            resources.ApplyResources(this.txtCommentGd1ProjectPath, "txtCommentGd1ProjectPath");
            this.txtCommentGd1ProjectPath.TextChanged += new System.EventHandler(this.control_Changed);
            // 
            // chkComment
            // 
            resources.ApplyResources(this.chkComment, "chkComment");
            this.chkComment.TextChanged += new System.EventHandler(this.control_Changed);
            this.chkComment.CheckedChanged += new System.EventHandler(this.control_Changed);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // AccessCpuForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblAccessCpuType);
            this.Controls.Add(this.cmbAccessCpuType);
            this.Controls.Add(this.lblPcSeriesType);
            this.Controls.Add(this.cmbPcSeriesType);
            this.Controls.Add(this.lblMultiCpuType);
            this.Controls.Add(this.cmbMultiCpuType);
            this.Controls.Add(this.lblOwnUnitType);
            this.Controls.Add(this.cmbOwnUnitType);
            this.Controls.Add(this.lblOwnUnitIo);
            this.Controls.Add(this.numOwnUnitIo);
            this.Controls.Add(this.lblOwnUnitStationNo);
            this.Controls.Add(this.numOwnUnitStationNo);
            this.Controls.Add(this.lblOtherUnitType);
            this.Controls.Add(this.cmbOtherUnitType);
            this.Controls.Add(this.lblOtherUnitIpAddress);
            this.Controls.Add(this.txtOtherUnitIpAddress);
            this.Controls.Add(this.lblOtherUnitNetworkNo);
            this.Controls.Add(this.numOtherUnitNetworkNo);
            this.Controls.Add(this.lblOtherUnitStationNo);
            this.Controls.Add(this.numOtherUnitStationNo);
            this.Controls.Add(this.chkRelay);
            this.Controls.Add(this.lblDifferentNetworkUnitType);
            this.Controls.Add(this.cmbDifferentNetworkUnitType);
            this.Controls.Add(this.lblDifferentNetworkUnitIo);
            this.Controls.Add(this.numDifferentNetworkUnitIo);
            this.Controls.Add(this.lblDifferentNetworkUnitNetworkNo);
            this.Controls.Add(this.numDifferentNetworkUnitNetworkNo);
            this.Controls.Add(this.lblDifferentNetworkUnitStationNo);
            this.Controls.Add(this.numDifferentNetworkUnitStationNo);
            this.Controls.Add(this.lblLabelGd2ProjectPath);
            this.Controls.Add(this.txtLabelGd2ProjectPath);
            this.Controls.Add(this.chkLabel);
            this.Controls.Add(this.lblCommentProjectType);
            this.Controls.Add(this.cmbCommentProjectType);
            this.Controls.Add(this.lblCommentGd2ProjectPath);
            this.Controls.Add(this.txtCommentGd2ProjectPath);
            this.Controls.Add(this.lblCommentGd1ProjectPath);
            this.Controls.Add(this.txtCommentGd1ProjectPath);
            this.Controls.Add(this.chkComment);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AccessCpuForm";
            this.Load += new System.EventHandler(this.AccessCpuForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AccessCpuForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numOwnUnitIo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOwnUnitStationNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOtherUnitNetworkNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOtherUnitStationNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDifferentNetworkUnitIo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDifferentNetworkUnitNetworkNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDifferentNetworkUnitStationNo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblAccessCpuType;
        private System.Windows.Forms.ComboBox cmbAccessCpuType;
        private System.Windows.Forms.Label lblPcSeriesType;
        private System.Windows.Forms.ComboBox cmbPcSeriesType;
        private System.Windows.Forms.Label lblMultiCpuType;
        private System.Windows.Forms.ComboBox cmbMultiCpuType;
        private System.Windows.Forms.Label lblOwnUnitType;
        private System.Windows.Forms.ComboBox cmbOwnUnitType;
        private System.Windows.Forms.Label lblOwnUnitIo;
        private System.Windows.Forms.NumericUpDown numOwnUnitIo;
        private System.Windows.Forms.Label lblOwnUnitStationNo;
        private System.Windows.Forms.NumericUpDown numOwnUnitStationNo;
        private System.Windows.Forms.Label lblOtherUnitType;
        private System.Windows.Forms.ComboBox cmbOtherUnitType;
        private System.Windows.Forms.Label lblOtherUnitIpAddress;
        private System.Windows.Forms.TextBox txtOtherUnitIpAddress;
        private System.Windows.Forms.Label lblOtherUnitNetworkNo;
        private System.Windows.Forms.NumericUpDown numOtherUnitNetworkNo;
        private System.Windows.Forms.Label lblOtherUnitStationNo;
        private System.Windows.Forms.NumericUpDown numOtherUnitStationNo;
        private System.Windows.Forms.CheckBox chkRelay;
        private System.Windows.Forms.Label lblDifferentNetworkUnitType;
        private System.Windows.Forms.ComboBox cmbDifferentNetworkUnitType;
        private System.Windows.Forms.Label lblDifferentNetworkUnitIo;
        private System.Windows.Forms.NumericUpDown numDifferentNetworkUnitIo;
        private System.Windows.Forms.Label lblDifferentNetworkUnitNetworkNo;
        private System.Windows.Forms.NumericUpDown numDifferentNetworkUnitNetworkNo;
        private System.Windows.Forms.Label lblDifferentNetworkUnitStationNo;
        private System.Windows.Forms.NumericUpDown numDifferentNetworkUnitStationNo;
        private System.Windows.Forms.Label lblLabelGd2ProjectPath;
        private System.Windows.Forms.TextBox txtLabelGd2ProjectPath;
        private System.Windows.Forms.CheckBox chkLabel;
        private System.Windows.Forms.Label lblCommentProjectType;
        private System.Windows.Forms.ComboBox cmbCommentProjectType;
        private System.Windows.Forms.Label lblCommentGd2ProjectPath;
        private System.Windows.Forms.TextBox txtCommentGd2ProjectPath;
        private System.Windows.Forms.Label lblCommentGd1ProjectPath;
        private System.Windows.Forms.TextBox txtCommentGd1ProjectPath;
        private System.Windows.Forms.CheckBox chkComment;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
