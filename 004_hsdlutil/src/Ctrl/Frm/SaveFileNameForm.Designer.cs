namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    partial class SaveFileNameForm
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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveFileNameForm));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.rdoSaveFileNameTypeDetail = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.lblExample = new System.Windows.Forms.Label();
            this.txtSaveFileExample = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.rdoSaveFileNameTypeSimple = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.lblSaveFileNameTitle = new System.Windows.Forms.Label();
            this.grpSimple = new System.Windows.Forms.GroupBox();
            this.lblAddTime = new System.Windows.Forms.Label();
            this.chkAddTime = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.lblSimple = new System.Windows.Forms.Label();
            this.chkAddDate = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.chkAddName = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.lblAddDate = new System.Windows.Forms.Label();
            this.lblAddName = new System.Windows.Forms.Label();
            this.grpDetail = new System.Windows.Forms.GroupBox();
            this.txtSaveFileFormat = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomSaveFileNameFormatTextBox();
            this.grpAttachedData = new System.Windows.Forms.GroupBox();
            this.lblAttachedData = new System.Windows.Forms.Label();
            this.grdAttachedData = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.lblOutputFormat = new System.Windows.Forms.Label();
            this.lblDetail = new System.Windows.Forms.Label();
            this.grpSaveFileNameDateType = new System.Windows.Forms.GroupBox();
            this.lblSaveFileNameDateTypeCondition = new System.Windows.Forms.Label();
            this.lblSaveFileNameDateTypeFileCreate = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.rdoSaveFileNameDateTypeCondition = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoSaveFileNameDateTypeFileCreate = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.lblSaveFileNameDateType = new System.Windows.Forms.Label();
            this.grpSimple.SuspendLayout();
            this.grpDetail.SuspendLayout();
            this.grpAttachedData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAttachedData)).BeginInit();
            this.grpSaveFileNameDateType.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // rdoSaveFileNameTypeDetail
            // 
            resources.ApplyResources(this.rdoSaveFileNameTypeDetail, "rdoSaveFileNameTypeDetail");
            this.rdoSaveFileNameTypeDetail.BoolValue = false;
            this.rdoSaveFileNameTypeDetail.Name = "rdoSaveFileNameTypeDetail";
            this.rdoSaveFileNameTypeDetail.UseVisualStyleBackColor = true;
            this.rdoSaveFileNameTypeDetail.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblExample
            // 
            resources.ApplyResources(this.lblExample, "lblExample");
            this.lblExample.Name = "lblExample";
            // 
            // txtSaveFileExample
            // 
            resources.ApplyResources(this.txtSaveFileExample, "txtSaveFileExample");
            this.txtSaveFileExample.IsRequired = false;
            this.txtSaveFileExample.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtSaveFileExample.Name = "txtSaveFileExample";
            this.txtSaveFileExample.ReadOnly = true;
            this.txtSaveFileExample.StringValue = "";
            this.txtSaveFileExample.TabStop = false;
            // 
            // rdoSaveFileNameTypeSimple
            // 
            resources.ApplyResources(this.rdoSaveFileNameTypeSimple, "rdoSaveFileNameTypeSimple");
            this.rdoSaveFileNameTypeSimple.BoolValue = false;
            this.rdoSaveFileNameTypeSimple.Name = "rdoSaveFileNameTypeSimple";
            this.rdoSaveFileNameTypeSimple.UseVisualStyleBackColor = true;
            this.rdoSaveFileNameTypeSimple.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblSaveFileNameTitle
            // 
            resources.ApplyResources(this.lblSaveFileNameTitle, "lblSaveFileNameTitle");
            this.lblSaveFileNameTitle.Name = "lblSaveFileNameTitle";
            // 
            // grpSimple
            // 
            this.grpSimple.Controls.Add(this.lblAddTime);
            this.grpSimple.Controls.Add(this.chkAddTime);
            this.grpSimple.Controls.Add(this.lblSimple);
            this.grpSimple.Controls.Add(this.chkAddDate);
            this.grpSimple.Controls.Add(this.chkAddName);
            this.grpSimple.Controls.Add(this.lblAddDate);
            this.grpSimple.Controls.Add(this.lblAddName);
            resources.ApplyResources(this.grpSimple, "grpSimple");
            this.grpSimple.Name = "grpSimple";
            this.grpSimple.TabStop = false;
            // 
            // lblAddTime
            // 
            resources.ApplyResources(this.lblAddTime, "lblAddTime");
            this.lblAddTime.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblAddTime.Name = "lblAddTime";
            // 
            // chkAddTime
            // 
            resources.ApplyResources(this.chkAddTime, "chkAddTime");
            this.chkAddTime.BoolValue = false;
            this.chkAddTime.Name = "chkAddTime";
            this.chkAddTime.UseVisualStyleBackColor = true;
            this.chkAddTime.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblSimple
            // 
            resources.ApplyResources(this.lblSimple, "lblSimple");
            this.lblSimple.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblSimple.Name = "lblSimple";
            // 
            // chkAddDate
            // 
            resources.ApplyResources(this.chkAddDate, "chkAddDate");
            this.chkAddDate.BoolValue = false;
            this.chkAddDate.Name = "chkAddDate";
            this.chkAddDate.UseVisualStyleBackColor = true;
            this.chkAddDate.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // chkAddName
            // 
            resources.ApplyResources(this.chkAddName, "chkAddName");
            this.chkAddName.BoolValue = false;
            this.chkAddName.Name = "chkAddName";
            this.chkAddName.UseVisualStyleBackColor = true;
            this.chkAddName.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblAddDate
            // 
            resources.ApplyResources(this.lblAddDate, "lblAddDate");
            this.lblAddDate.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblAddDate.Name = "lblAddDate";
            // 
            // lblAddName
            // 
            resources.ApplyResources(this.lblAddName, "lblAddName");
            this.lblAddName.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblAddName.Name = "lblAddName";
            // 
            // grpDetail
            // 
            this.grpDetail.Controls.Add(this.txtSaveFileFormat);
            this.grpDetail.Controls.Add(this.grpAttachedData);
            this.grpDetail.Controls.Add(this.lblOutputFormat);
            this.grpDetail.Controls.Add(this.lblDetail);
            resources.ApplyResources(this.grpDetail, "grpDetail");
            this.grpDetail.Name = "grpDetail";
            this.grpDetail.TabStop = false;
            // 
            // txtSaveFileFormat
            // 
            resources.ApplyResources(this.txtSaveFileFormat, "txtSaveFileFormat");
            this.txtSaveFileFormat.IsRequired = false;
            this.txtSaveFileFormat.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtSaveFileFormat.Name = "txtSaveFileFormat";
            this.txtSaveFileFormat.StringValue = "";
            this.txtSaveFileFormat.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // grpAttachedData
            // 
            this.grpAttachedData.Controls.Add(this.lblAttachedData);
            this.grpAttachedData.Controls.Add(this.grdAttachedData);
            resources.ApplyResources(this.grpAttachedData, "grpAttachedData");
            this.grpAttachedData.Name = "grpAttachedData";
            this.grpAttachedData.TabStop = false;
            // 
            // lblAttachedData
            // 
            resources.ApplyResources(this.lblAttachedData, "lblAttachedData");
            this.lblAttachedData.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblAttachedData.Name = "lblAttachedData";
            // 
            // grdAttachedData
            // 
            this.grdAttachedData.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdAttachedData.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdAttachedData.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdAttachedData.BackColor = System.Drawing.Color.AliceBlue;
            resources.ApplyResources(this.grdAttachedData, "grdAttachedData");
            this.grdAttachedData.ExtendLastCol = true;
            this.grdAttachedData.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.grdAttachedData.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.grdAttachedData.Name = "grdAttachedData";
            this.grdAttachedData.Rows.Count = 3;
            this.grdAttachedData.Rows.DefaultSize = 16;
            this.grdAttachedData.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdAttachedData.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdAttachedData.SelectedCols")));
            this.grdAttachedData.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdAttachedData.SelectedRows")));
            this.grdAttachedData.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
            this.grdAttachedData.StyleInfo = resources.GetString("grdAttachedData.StyleInfo");
            this.grdAttachedData.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grdAttachedData_MouseClick);
            this.grdAttachedData.ChangeEdit += new System.EventHandler(this.DataChanged);
            this.grdAttachedData.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdAttachedData_CellButtonClick);
            this.grdAttachedData.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grdAttachedData_MouseClick);
            this.grdAttachedData.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdAttachedData_CellChanged);
            // 
            // lblOutputFormat
            // 
            resources.ApplyResources(this.lblOutputFormat, "lblOutputFormat");
            this.lblOutputFormat.Name = "lblOutputFormat";
            // 
            // lblDetail
            // 
            resources.ApplyResources(this.lblDetail, "lblDetail");
            this.lblDetail.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblDetail.Name = "lblDetail";
            // 
            // grpSaveFileNameDateType
            // 
            this.grpSaveFileNameDateType.Controls.Add(this.lblSaveFileNameDateTypeCondition);
            this.grpSaveFileNameDateType.Controls.Add(this.lblSaveFileNameDateTypeFileCreate);
            this.grpSaveFileNameDateType.Controls.Add(this.label1);
            this.grpSaveFileNameDateType.Controls.Add(this.rdoSaveFileNameDateTypeCondition);
            this.grpSaveFileNameDateType.Controls.Add(this.rdoSaveFileNameDateTypeFileCreate);
            this.grpSaveFileNameDateType.Controls.Add(this.lblSaveFileNameDateType);
            resources.ApplyResources(this.grpSaveFileNameDateType, "grpSaveFileNameDateType");
            this.grpSaveFileNameDateType.Name = "grpSaveFileNameDateType";
            this.grpSaveFileNameDateType.TabStop = false;
            // 
            // lblSaveFileNameDateTypeCondition
            // 
            resources.ApplyResources(this.lblSaveFileNameDateTypeCondition, "lblSaveFileNameDateTypeCondition");
            this.lblSaveFileNameDateTypeCondition.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblSaveFileNameDateTypeCondition.Name = "lblSaveFileNameDateTypeCondition";
            // 
            // lblSaveFileNameDateTypeFileCreate
            // 
            resources.ApplyResources(this.lblSaveFileNameDateTypeFileCreate, "lblSaveFileNameDateTypeFileCreate");
            this.lblSaveFileNameDateTypeFileCreate.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblSaveFileNameDateTypeFileCreate.Name = "lblSaveFileNameDateTypeFileCreate";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.CadetBlue;
            this.label1.Name = "label1";
            // 
            // rdoSaveFileNameDateTypeCondition
            // 
            resources.ApplyResources(this.rdoSaveFileNameDateTypeCondition, "rdoSaveFileNameDateTypeCondition");
            this.rdoSaveFileNameDateTypeCondition.BoolValue = false;
            this.rdoSaveFileNameDateTypeCondition.Name = "rdoSaveFileNameDateTypeCondition";
            this.rdoSaveFileNameDateTypeCondition.UseVisualStyleBackColor = true;
            this.rdoSaveFileNameDateTypeCondition.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoSaveFileNameDateTypeFileCreate
            // 
            resources.ApplyResources(this.rdoSaveFileNameDateTypeFileCreate, "rdoSaveFileNameDateTypeFileCreate");
            this.rdoSaveFileNameDateTypeFileCreate.BoolValue = false;
            this.rdoSaveFileNameDateTypeFileCreate.Name = "rdoSaveFileNameDateTypeFileCreate";
            this.rdoSaveFileNameDateTypeFileCreate.UseVisualStyleBackColor = true;
            this.rdoSaveFileNameDateTypeFileCreate.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblSaveFileNameDateType
            // 
            resources.ApplyResources(this.lblSaveFileNameDateType, "lblSaveFileNameDateType");
            this.lblSaveFileNameDateType.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblSaveFileNameDateType.Name = "lblSaveFileNameDateType";
            // 
            // SaveFileNameForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.grpSaveFileNameDateType);
            this.Controls.Add(this.rdoSaveFileNameTypeDetail);
            this.Controls.Add(this.lblExample);
            this.Controls.Add(this.txtSaveFileExample);
            this.Controls.Add(this.rdoSaveFileNameTypeSimple);
            this.Controls.Add(this.lblSaveFileNameTitle);
            this.Controls.Add(this.grpSimple);
            this.Controls.Add(this.grpDetail);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveFileNameForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.SaveFileNameForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SaveFileNameForm_FormClosing);
            this.grpSimple.ResumeLayout(false);
            this.grpSimple.PerformLayout();
            this.grpDetail.ResumeLayout(false);
            this.grpDetail.PerformLayout();
            this.grpAttachedData.ResumeLayout(false);
            this.grpAttachedData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAttachedData)).EndInit();
            this.grpSaveFileNameDateType.ResumeLayout(false);
            this.grpSaveFileNameDateType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoSaveFileNameTypeDetail;
        private System.Windows.Forms.Label lblExample;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox txtSaveFileExample;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoSaveFileNameTypeSimple;
        private System.Windows.Forms.Label lblSaveFileNameTitle;
        private System.Windows.Forms.GroupBox grpSimple;
        private System.Windows.Forms.Label lblAddTime;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox chkAddTime;
        private System.Windows.Forms.Label lblSimple;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox chkAddDate;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox chkAddName;
        private System.Windows.Forms.Label lblAddDate;
        private System.Windows.Forms.Label lblAddName;
        private System.Windows.Forms.GroupBox grpDetail;
        private System.Windows.Forms.GroupBox grpAttachedData;
        private System.Windows.Forms.Label lblAttachedData;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid grdAttachedData;
        private System.Windows.Forms.Label lblOutputFormat;
        private System.Windows.Forms.Label lblDetail;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomSaveFileNameFormatTextBox txtSaveFileFormat;
        private System.Windows.Forms.GroupBox grpSaveFileNameDateType;
        private System.Windows.Forms.Label lblSaveFileNameDateType;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoSaveFileNameDateTypeCondition;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoSaveFileNameDateTypeFileCreate;
        private System.Windows.Forms.Label lblSaveFileNameDateTypeFileCreate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblSaveFileNameDateTypeCondition;
    }
}
