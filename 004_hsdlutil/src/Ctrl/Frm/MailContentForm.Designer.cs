namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    partial class MailContentForm
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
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

        #region Windows フォーム デザイナー生成のコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MailContentForm));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblMailContentTitle = new System.Windows.Forms.Label();
            this.grpContent = new System.Windows.Forms.GroupBox();
            this.lblMailContentTypeSimple = new System.Windows.Forms.Label();
            this.grpTag = new System.Windows.Forms.GroupBox();
            this.lblTagSecond = new System.Windows.Forms.Label();
            this.lblTagSecondTitle = new System.Windows.Forms.Label();
            this.lblTagMinute = new System.Windows.Forms.Label();
            this.lblTagMinuteTitle = new System.Windows.Forms.Label();
            this.lblTagHour = new System.Windows.Forms.Label();
            this.lblTagHourTitle = new System.Windows.Forms.Label();
            this.lblTagDay = new System.Windows.Forms.Label();
            this.lblTagDayTitle = new System.Windows.Forms.Label();
            this.lblTagMonth = new System.Windows.Forms.Label();
            this.lblTagMonthTitle = new System.Windows.Forms.Label();
            this.lblTagYear2 = new System.Windows.Forms.Label();
            this.lblTagYear2Title = new System.Windows.Forms.Label();
            this.lblTagYear4 = new System.Windows.Forms.Label();
            this.lblTagYear4Title = new System.Windows.Forms.Label();
            this.grpAttachedData = new System.Windows.Forms.GroupBox();
            this.grdAttachedData = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.lblAttachedData = new System.Windows.Forms.Label();
            this.lblTagFileName = new System.Windows.Forms.Label();
            this.lblTagFileNameTitle = new System.Windows.Forms.Label();
            this.chkTag = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.lblBody = new System.Windows.Forms.Label();
            this.txtBody = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomTextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtTitle = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomTextBox();
            this.rdoMailContentTypeDetail = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoMailContentTypeSimple = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.btnMailContentConfirm = new System.Windows.Forms.Button();
            this.grpContent.SuspendLayout();
            this.grpTag.SuspendLayout();
            this.grpAttachedData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAttachedData)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // lblMailContentTitle
            // 
            resources.ApplyResources(this.lblMailContentTitle, "lblMailContentTitle");
            this.lblMailContentTitle.Name = "lblMailContentTitle";
            // 
            // grpContent
            // 
            resources.ApplyResources(this.grpContent, "grpContent");
            this.grpContent.Controls.Add(this.lblMailContentTypeSimple);
            this.grpContent.Controls.Add(this.grpTag);
            this.grpContent.Controls.Add(this.chkTag);
            this.grpContent.Controls.Add(this.lblBody);
            this.grpContent.Controls.Add(this.txtBody);
            this.grpContent.Controls.Add(this.lblTitle);
            this.grpContent.Controls.Add(this.txtTitle);
            this.grpContent.Controls.Add(this.rdoMailContentTypeDetail);
            this.grpContent.Controls.Add(this.rdoMailContentTypeSimple);
            this.grpContent.Name = "grpContent";
            this.grpContent.TabStop = false;
            // 
            // lblMailContentTypeSimple
            // 
            resources.ApplyResources(this.lblMailContentTypeSimple, "lblMailContentTypeSimple");
            this.lblMailContentTypeSimple.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblMailContentTypeSimple.Name = "lblMailContentTypeSimple";
            // 
            // grpTag
            // 
            resources.ApplyResources(this.grpTag, "grpTag");
            this.grpTag.Controls.Add(this.lblTagSecond);
            this.grpTag.Controls.Add(this.lblTagSecondTitle);
            this.grpTag.Controls.Add(this.lblTagMinute);
            this.grpTag.Controls.Add(this.lblTagMinuteTitle);
            this.grpTag.Controls.Add(this.lblTagHour);
            this.grpTag.Controls.Add(this.lblTagHourTitle);
            this.grpTag.Controls.Add(this.lblTagDay);
            this.grpTag.Controls.Add(this.lblTagDayTitle);
            this.grpTag.Controls.Add(this.lblTagMonth);
            this.grpTag.Controls.Add(this.lblTagMonthTitle);
            this.grpTag.Controls.Add(this.lblTagYear2);
            this.grpTag.Controls.Add(this.lblTagYear2Title);
            this.grpTag.Controls.Add(this.lblTagYear4);
            this.grpTag.Controls.Add(this.lblTagYear4Title);
            this.grpTag.Controls.Add(this.grpAttachedData);
            this.grpTag.Controls.Add(this.lblTagFileName);
            this.grpTag.Controls.Add(this.lblTagFileNameTitle);
            this.grpTag.Name = "grpTag";
            this.grpTag.TabStop = false;
            // 
            // lblTagSecond
            // 
            resources.ApplyResources(this.lblTagSecond, "lblTagSecond");
            this.lblTagSecond.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTagSecond.Name = "lblTagSecond";
            // 
            // lblTagSecondTitle
            // 
            resources.ApplyResources(this.lblTagSecondTitle, "lblTagSecondTitle");
            this.lblTagSecondTitle.Name = "lblTagSecondTitle";
            // 
            // lblTagMinute
            // 
            resources.ApplyResources(this.lblTagMinute, "lblTagMinute");
            this.lblTagMinute.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTagMinute.Name = "lblTagMinute";
            // 
            // lblTagMinuteTitle
            // 
            resources.ApplyResources(this.lblTagMinuteTitle, "lblTagMinuteTitle");
            this.lblTagMinuteTitle.Name = "lblTagMinuteTitle";
            // 
            // lblTagHour
            // 
            resources.ApplyResources(this.lblTagHour, "lblTagHour");
            this.lblTagHour.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTagHour.Name = "lblTagHour";
            // 
            // lblTagHourTitle
            // 
            resources.ApplyResources(this.lblTagHourTitle, "lblTagHourTitle");
            this.lblTagHourTitle.Name = "lblTagHourTitle";
            // 
            // lblTagDay
            // 
            resources.ApplyResources(this.lblTagDay, "lblTagDay");
            this.lblTagDay.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTagDay.Name = "lblTagDay";
            // 
            // lblTagDayTitle
            // 
            resources.ApplyResources(this.lblTagDayTitle, "lblTagDayTitle");
            this.lblTagDayTitle.Name = "lblTagDayTitle";
            // 
            // lblTagMonth
            // 
            resources.ApplyResources(this.lblTagMonth, "lblTagMonth");
            this.lblTagMonth.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTagMonth.Name = "lblTagMonth";
            // 
            // lblTagMonthTitle
            // 
            resources.ApplyResources(this.lblTagMonthTitle, "lblTagMonthTitle");
            this.lblTagMonthTitle.Name = "lblTagMonthTitle";
            // 
            // lblTagYear2
            // 
            resources.ApplyResources(this.lblTagYear2, "lblTagYear2");
            this.lblTagYear2.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTagYear2.Name = "lblTagYear2";
            // 
            // lblTagYear2Title
            // 
            resources.ApplyResources(this.lblTagYear2Title, "lblTagYear2Title");
            this.lblTagYear2Title.Name = "lblTagYear2Title";
            // 
            // lblTagYear4
            // 
            resources.ApplyResources(this.lblTagYear4, "lblTagYear4");
            this.lblTagYear4.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTagYear4.Name = "lblTagYear4";
            // 
            // lblTagYear4Title
            // 
            resources.ApplyResources(this.lblTagYear4Title, "lblTagYear4Title");
            this.lblTagYear4Title.Name = "lblTagYear4Title";
            // 
            // grpAttachedData
            // 
            this.grpAttachedData.Controls.Add(this.grdAttachedData);
            this.grpAttachedData.Controls.Add(this.lblAttachedData);
            resources.ApplyResources(this.grpAttachedData, "grpAttachedData");
            this.grpAttachedData.Name = "grpAttachedData";
            this.grpAttachedData.TabStop = false;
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
            // lblAttachedData
            // 
            resources.ApplyResources(this.lblAttachedData, "lblAttachedData");
            this.lblAttachedData.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblAttachedData.Name = "lblAttachedData";
            // 
            // lblTagFileName
            // 
            resources.ApplyResources(this.lblTagFileName, "lblTagFileName");
            this.lblTagFileName.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTagFileName.Name = "lblTagFileName";
            // 
            // lblTagFileNameTitle
            // 
            resources.ApplyResources(this.lblTagFileNameTitle, "lblTagFileNameTitle");
            this.lblTagFileNameTitle.Name = "lblTagFileNameTitle";
            // 
            // chkTag
            // 
            resources.ApplyResources(this.chkTag, "chkTag");
            this.chkTag.BoolValue = false;
            this.chkTag.Name = "chkTag";
            this.chkTag.UseVisualStyleBackColor = true;
            this.chkTag.Click += new System.EventHandler(this.DataChanged);
            // 
            // lblBody
            // 
            resources.ApplyResources(this.lblBody, "lblBody");
            this.lblBody.Name = "lblBody";
            // 
            // txtBody
            // 
            resources.ApplyResources(this.txtBody, "txtBody");
            this.txtBody.IsRequired = false;
            this.txtBody.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtBody.Name = "txtBody";
            this.txtBody.StringValue = "";
            this.txtBody.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // txtTitle
            // 
            resources.ApplyResources(this.txtTitle, "txtTitle");
            this.txtTitle.IsRequired = false;
            this.txtTitle.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.StringValue = "";
            this.txtTitle.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoMailContentTypeDetail
            // 
            resources.ApplyResources(this.rdoMailContentTypeDetail, "rdoMailContentTypeDetail");
            this.rdoMailContentTypeDetail.BoolValue = false;
            this.rdoMailContentTypeDetail.Name = "rdoMailContentTypeDetail";
            this.rdoMailContentTypeDetail.TabStop = true;
            this.rdoMailContentTypeDetail.UseVisualStyleBackColor = true;
            this.rdoMailContentTypeDetail.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoMailContentTypeSimple
            // 
            resources.ApplyResources(this.rdoMailContentTypeSimple, "rdoMailContentTypeSimple");
            this.rdoMailContentTypeSimple.BoolValue = false;
            this.rdoMailContentTypeSimple.Name = "rdoMailContentTypeSimple";
            this.rdoMailContentTypeSimple.TabStop = true;
            this.rdoMailContentTypeSimple.UseVisualStyleBackColor = true;
            this.rdoMailContentTypeSimple.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // btnMailContentConfirm
            // 
            resources.ApplyResources(this.btnMailContentConfirm, "btnMailContentConfirm");
            this.btnMailContentConfirm.Name = "btnMailContentConfirm";
            this.btnMailContentConfirm.UseVisualStyleBackColor = true;
            this.btnMailContentConfirm.Click += new System.EventHandler(this.btnMailContentConfirm_Click);
            // 
            // MailContentForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnMailContentConfirm);
            this.Controls.Add(this.grpContent);
            this.Controls.Add(this.lblMailContentTitle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.MinimizeBox = false;
            this.Name = "MailContentForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.MailContentForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MailContentForm_FormClosing);
            this.grpContent.ResumeLayout(false);
            this.grpContent.PerformLayout();
            this.grpTag.ResumeLayout(false);
            this.grpTag.PerformLayout();
            this.grpAttachedData.ResumeLayout(false);
            this.grpAttachedData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAttachedData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblMailContentTitle;
        private System.Windows.Forms.GroupBox grpContent;
        private Component.CustomRadioButton rdoMailContentTypeDetail;
        private Component.CustomRadioButton rdoMailContentTypeSimple;
        private System.Windows.Forms.Button btnMailContentConfirm;
        private System.Windows.Forms.Label lblBody;
        private Component.CustomTextBox txtBody;
        private System.Windows.Forms.Label lblTitle;
        private Component.CustomTextBox txtTitle;
        private Component.CustomCheckBox chkTag;
        private System.Windows.Forms.GroupBox grpTag;
        private System.Windows.Forms.Label lblTagFileNameTitle;
        private System.Windows.Forms.Label lblTagFileName;
        private System.Windows.Forms.GroupBox grpAttachedData;
        private System.Windows.Forms.Label lblAttachedData;
        private Component.CustomFlexGrid grdAttachedData;
        private System.Windows.Forms.Label lblTagSecond;
        private System.Windows.Forms.Label lblTagSecondTitle;
        private System.Windows.Forms.Label lblTagMinute;
        private System.Windows.Forms.Label lblTagMinuteTitle;
        private System.Windows.Forms.Label lblTagHour;
        private System.Windows.Forms.Label lblTagHourTitle;
        private System.Windows.Forms.Label lblTagDay;
        private System.Windows.Forms.Label lblTagDayTitle;
        private System.Windows.Forms.Label lblTagMonth;
        private System.Windows.Forms.Label lblTagMonthTitle;
        private System.Windows.Forms.Label lblTagYear2;
        private System.Windows.Forms.Label lblTagYear2Title;
        private System.Windows.Forms.Label lblTagYear4;
        private System.Windows.Forms.Label lblTagYear4Title;
        private System.Windows.Forms.Label lblMailContentTypeSimple;
    }
}
