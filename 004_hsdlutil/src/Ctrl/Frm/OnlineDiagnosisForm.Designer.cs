namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    using System;
    
    
    public partial class OnlineDiagnosisForm : global::GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm.DialogForm
    {
        
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineDiagnosisForm));
            this.tabControlTool = new System.Windows.Forms.TabControl();
            this.tabUnitInformationPage = new System.Windows.Forms.TabPage();
            this.lblModuleTime = new System.Windows.Forms.Label();
            this.txtModuleTime = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnExecuteUnitControl_md = new System.Windows.Forms.Button();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.rdoUnitOperationTypeUpdate_md = new System.Windows.Forms.RadioButton();
            this.rdoUnitOperationTypeStart_md = new System.Windows.Forms.RadioButton();
            this.rdoUnitOperationTypeStop_md = new System.Windows.Forms.RadioButton();
            this.grpErrarHistory = new System.Windows.Forms.GroupBox();
            this.btnHistoryClear = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnErrorHistory = new System.Windows.Forms.Button();
            this.lblStatic006 = new System.Windows.Forms.Label();
            this.grdErrorHistory = new global::GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.lblStatic001 = new System.Windows.Forms.Label();
            this.grpUnit = new System.Windows.Forms.GroupBox();
            this.btnErrorClear = new System.Windows.Forms.Button();
            this.txtError = new System.Windows.Forms.TextBox();
            this.lblStatic004 = new System.Windows.Forms.Label();
            this.lblStatic002 = new System.Windows.Forms.Label();
            this.grdErrorInformation = new global::GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.lblStatic005 = new System.Windows.Forms.Label();
            this.txtWork = new System.Windows.Forms.TextBox();
            this.lblStatic003 = new System.Windows.Forms.Label();
            this.tabAccessPage = new System.Windows.Forms.TabPage();
            this.lblStatic007 = new System.Windows.Forms.Label();
            this.grdAccess = new global::GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.tabFtpPage = new System.Windows.Forms.TabPage();
            this.grpFTPBuffer = new System.Windows.Forms.GroupBox();
            this.btnFTPBufferClear = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.grdFTPbuffer = new global::GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.lblStatic008 = new System.Windows.Forms.Label();
            this.grdFtp = new global::GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.tabMailPage = new System.Windows.Forms.TabPage();
            this.grpMailBuffer = new System.Windows.Forms.GroupBox();
            this.btnMailBufferClear = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.grdMailBuffer = new global::GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.lblStatic012 = new System.Windows.Forms.Label();
            this.txtMailErrarCode = new System.Windows.Forms.TextBox();
            this.lblStatic009 = new System.Windows.Forms.Label();
            this.lblStstic011 = new System.Windows.Forms.Label();
            this.lblStatic010 = new System.Windows.Forms.Label();
            this.txtMailError = new System.Windows.Forms.TextBox();
            this.txtMailOk = new System.Windows.Forms.TextBox();
            this.tabProductInformationPage = new System.Windows.Forms.TabPage();
            this.lblStatic022 = new System.Windows.Forms.Label();
            this.lblStatic020 = new System.Windows.Forms.Label();
            this.lblStatic021 = new System.Windows.Forms.Label();
            this.tetVersion = new System.Windows.Forms.TextBox();
            this.tetSerialNo = new System.Windows.Forms.TextBox();
            this.tabUnitControlPage = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labeluserateper = new System.Windows.Forms.Label();
            this.txtCFUserate = new System.Windows.Forms.TextBox();
            this.labelcfuserate = new System.Windows.Forms.Label();
            this.lblStatic016 = new System.Windows.Forms.Label();
            this.labelfreeKB = new System.Windows.Forms.Label();
            this.labeltotalKB = new System.Windows.Forms.Label();
            this.txtCFAccess = new System.Windows.Forms.TextBox();
            this.txtCFFreeSpace = new System.Windows.Forms.TextBox();
            this.txtCFMaxSize = new System.Windows.Forms.TextBox();
            this.labelcffree = new System.Windows.Forms.Label();
            this.labcfTotal = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lalStatic013 = new System.Windows.Forms.Label();
            this.grpUnitControl = new System.Windows.Forms.GroupBox();
            this.lblStaatic014 = new System.Windows.Forms.Label();
            this.btnExecuteUnitControl = new System.Windows.Forms.Button();
            this.rdoUnitOperationTypeErrorClear = new System.Windows.Forms.RadioButton();
            this.rdoUnitOperationTypeUpdate = new System.Windows.Forms.RadioButton();
            this.rdoUnitOperationTypeStart = new System.Windows.Forms.RadioButton();
            this.rdoUnitOperationTypeStop = new System.Windows.Forms.RadioButton();
            this.grpCFFormat = new System.Windows.Forms.GroupBox();
            this.lblStatic017 = new System.Windows.Forms.Label();
            this.btnExecuteCFFormat = new System.Windows.Forms.Button();
            this.chkFormat = new System.Windows.Forms.CheckBox();
            this.grpCFControl = new System.Windows.Forms.GroupBox();
            this.lblStatic015 = new System.Windows.Forms.Label();
            this.btnExecuteCFAccess = new System.Windows.Forms.Button();
            this.rdoAccessTypeStop = new System.Windows.Forms.RadioButton();
            this.btnAccessTypeStart = new System.Windows.Forms.RadioButton();
            this.tabLoggingPage = new System.Windows.Forms.TabPage();
            this.lblStatic018 = new System.Windows.Forms.Label();
            this.grploggingControl = new System.Windows.Forms.GroupBox();
            this.btnExecuteLoggingControl = new System.Windows.Forms.Button();
            this.rdoLoggingOperationTypeFile = new System.Windows.Forms.RadioButton();
            this.rdoLoggingOperationTypeTrigger = new System.Windows.Forms.RadioButton();
            this.rdoLoggingOperationTypeStart = new System.Windows.Forms.RadioButton();
            this.rdoLoggingOperationTypeStop = new System.Windows.Forms.RadioButton();
            this.grdLogging = new global::GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.tabEventPage = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnExecuteEventControl = new System.Windows.Forms.Button();
            this.rdoEventOperationTypeFile = new System.Windows.Forms.RadioButton();
            this.rdoEventOperationTypeStart = new System.Windows.Forms.RadioButton();
            this.rdoEventOperationTypeStop = new System.Windows.Forms.RadioButton();
            this.grdEvent = new global::GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.tabReportPage = new System.Windows.Forms.TabPage();
            this.lblStatic019 = new System.Windows.Forms.Label();
            this.grpReport = new System.Windows.Forms.GroupBox();
            this.btnExecuteReportControl = new System.Windows.Forms.Button();
            this.rdoReportOperationTypeOneshot = new System.Windows.Forms.RadioButton();
            this.rdoReportOperationTypeFile = new System.Windows.Forms.RadioButton();
            this.rdoReportOperationTypeTrigger = new System.Windows.Forms.RadioButton();
            this.rdoReportOperationTypeStart = new System.Windows.Forms.RadioButton();
            this.rdoReportOperationTypeStop = new System.Windows.Forms.RadioButton();
            this.grdReport = new global::GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.tabPingPage = new System.Windows.Forms.TabPage();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.txtCnt = new global::GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.grdPngTstRst = new global::GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.label17 = new System.Windows.Forms.Label();
            this.c1FlexGrid3 = new global::GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtSendCnt = new global::GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
            this.txtTimeout = new global::GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtTargetUnit = new global::GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btnExecution = new System.Windows.Forms.Button();
            this.c1FlexGrid2 = new global::GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.tabExEventPage = new System.Windows.Forms.TabPage();
            this.grdExEvent = new global::GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.label18 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblCommNow = new System.Windows.Forms.Label();
            this.lblOperationMode = new System.Windows.Forms.Label();
            this.saveFileDialogReport = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialogLoggin = new System.Windows.Forms.SaveFileDialog();
            this.timerUpdate = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialogEvent = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialogLoggingBin = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialogEventBin = new System.Windows.Forms.SaveFileDialog();
            this.unitControlWorker = new System.ComponentModel.BackgroundWorker();
            this.loggingControlWorker = new System.ComponentModel.BackgroundWorker();
            this.eventControlWorker = new System.ComponentModel.BackgroundWorker();
            this.reportControlWorker = new System.ComponentModel.BackgroundWorker();
            this.timStatusDisplayUpdate = new System.Timers.Timer();
            this.ConnectWorker = new System.ComponentModel.BackgroundWorker();
            this.tabControlTool.SuspendLayout();
            this.tabUnitInformationPage.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grpErrarHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdErrorHistory)).BeginInit();
            this.grpUnit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdErrorInformation)).BeginInit();
            this.tabAccessPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAccess)).BeginInit();
            this.tabFtpPage.SuspendLayout();
            this.grpFTPBuffer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFTPbuffer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFtp)).BeginInit();
            this.tabMailPage.SuspendLayout();
            this.grpMailBuffer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMailBuffer)).BeginInit();
            this.tabProductInformationPage.SuspendLayout();
            this.tabUnitControlPage.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.grpUnitControl.SuspendLayout();
            this.grpCFFormat.SuspendLayout();
            this.grpCFControl.SuspendLayout();
            this.tabLoggingPage.SuspendLayout();
            this.grploggingControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLogging)).BeginInit();
            this.tabEventPage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdEvent)).BeginInit();
            this.tabReportPage.SuspendLayout();
            this.grpReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdReport)).BeginInit();
            this.tabPingPage.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPngTstRst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid3)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid2)).BeginInit();
            this.tabExEventPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdExEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timStatusDisplayUpdate)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlTool
            // 
            resources.ApplyResources(this.tabControlTool, "tabControlTool");
            this.tabControlTool.Controls.Add(this.tabUnitInformationPage);
            this.tabControlTool.Controls.Add(this.tabAccessPage);
            this.tabControlTool.Controls.Add(this.tabFtpPage);
            this.tabControlTool.Controls.Add(this.tabMailPage);
            this.tabControlTool.Controls.Add(this.tabProductInformationPage);
            this.tabControlTool.Controls.Add(this.tabUnitControlPage);
            this.tabControlTool.Controls.Add(this.tabLoggingPage);
            this.tabControlTool.Controls.Add(this.tabEventPage);
            this.tabControlTool.Controls.Add(this.tabReportPage);
            this.tabControlTool.Controls.Add(this.tabPingPage);
            this.tabControlTool.Controls.Add(this.tabExEventPage);
            this.tabControlTool.Multiline = true;
            this.tabControlTool.Name = "tabControlTool";
            this.tabControlTool.SelectedIndex = 0;
            this.tabControlTool.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabControlTool.SelectedIndexChanged += new System.EventHandler(this.tabControlTool_SelectedIndexChanged);
            // 
            // tabUnitInformationPage
            // 
            this.tabUnitInformationPage.Controls.Add(this.lblModuleTime);
            this.tabUnitInformationPage.Controls.Add(this.txtModuleTime);
            this.tabUnitInformationPage.Controls.Add(this.groupBox2);
            this.tabUnitInformationPage.Controls.Add(this.grpErrarHistory);
            this.tabUnitInformationPage.Controls.Add(this.lblStatic001);
            this.tabUnitInformationPage.Controls.Add(this.grpUnit);
            resources.ApplyResources(this.tabUnitInformationPage, "tabUnitInformationPage");
            this.tabUnitInformationPage.Name = "tabUnitInformationPage";
            this.tabUnitInformationPage.UseVisualStyleBackColor = true;
            // 
            // lblModuleTime
            // 
            resources.ApplyResources(this.lblModuleTime, "lblModuleTime");
            this.lblModuleTime.Name = "lblModuleTime";
            this.toolTip1.SetToolTip(this.lblModuleTime, resources.GetString("lblModuleTime.ToolTip"));
            // 
            // txtModuleTime
            // 
            resources.ApplyResources(this.txtModuleTime, "txtModuleTime");
            this.txtModuleTime.Name = "txtModuleTime";
            this.txtModuleTime.ReadOnly = true;
            this.txtModuleTime.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.btnExecuteUnitControl_md);
            this.groupBox2.Controls.Add(this.radioButton1);
            this.groupBox2.Controls.Add(this.rdoUnitOperationTypeUpdate_md);
            this.groupBox2.Controls.Add(this.rdoUnitOperationTypeStart_md);
            this.groupBox2.Controls.Add(this.rdoUnitOperationTypeStop_md);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.CadetBlue;
            this.label3.Name = "label3";
            // 
            // btnExecuteUnitControl_md
            // 
            resources.ApplyResources(this.btnExecuteUnitControl_md, "btnExecuteUnitControl_md");
            this.btnExecuteUnitControl_md.Name = "btnExecuteUnitControl_md";
            this.btnExecuteUnitControl_md.UseVisualStyleBackColor = true;
            this.btnExecuteUnitControl_md.Click += new System.EventHandler(this.btnExecuteUnitControl_md_Click);
            // 
            // radioButton1
            // 
            resources.ApplyResources(this.radioButton1, "radioButton1");
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // rdoUnitOperationTypeUpdate_md
            // 
            resources.ApplyResources(this.rdoUnitOperationTypeUpdate_md, "rdoUnitOperationTypeUpdate_md");
            this.rdoUnitOperationTypeUpdate_md.Name = "rdoUnitOperationTypeUpdate_md";
            this.rdoUnitOperationTypeUpdate_md.UseVisualStyleBackColor = true;
            // 
            // rdoUnitOperationTypeStart_md
            // 
            resources.ApplyResources(this.rdoUnitOperationTypeStart_md, "rdoUnitOperationTypeStart_md");
            this.rdoUnitOperationTypeStart_md.Name = "rdoUnitOperationTypeStart_md";
            this.rdoUnitOperationTypeStart_md.UseVisualStyleBackColor = true;
            // 
            // rdoUnitOperationTypeStop_md
            // 
            resources.ApplyResources(this.rdoUnitOperationTypeStop_md, "rdoUnitOperationTypeStop_md");
            this.rdoUnitOperationTypeStop_md.Checked = true;
            this.rdoUnitOperationTypeStop_md.Name = "rdoUnitOperationTypeStop_md";
            this.rdoUnitOperationTypeStop_md.TabStop = true;
            this.rdoUnitOperationTypeStop_md.UseVisualStyleBackColor = true;
            // 
            // grpErrarHistory
            // 
            this.grpErrarHistory.Controls.Add(this.btnHistoryClear);
            this.grpErrarHistory.Controls.Add(this.btnUpdate);
            this.grpErrarHistory.Controls.Add(this.btnErrorHistory);
            this.grpErrarHistory.Controls.Add(this.lblStatic006);
            this.grpErrarHistory.Controls.Add(this.grdErrorHistory);
            resources.ApplyResources(this.grpErrarHistory, "grpErrarHistory");
            this.grpErrarHistory.Name = "grpErrarHistory";
            this.grpErrarHistory.TabStop = false;
            // 
            // btnHistoryClear
            // 
            resources.ApplyResources(this.btnHistoryClear, "btnHistoryClear");
            this.btnHistoryClear.Name = "btnHistoryClear";
            this.btnHistoryClear.UseVisualStyleBackColor = true;
            this.btnHistoryClear.Click += new System.EventHandler(this.btnHistoryClear_Click);
            // 
            // btnUpdate
            // 
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnErrorHistory
            // 
            resources.ApplyResources(this.btnErrorHistory, "btnErrorHistory");
            this.btnErrorHistory.Name = "btnErrorHistory";
            this.btnErrorHistory.UseVisualStyleBackColor = true;
            this.btnErrorHistory.Click += new System.EventHandler(this.btnErrorHistory_Click);
            // 
            // lblStatic006
            // 
            resources.ApplyResources(this.lblStatic006, "lblStatic006");
            this.lblStatic006.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblStatic006.Name = "lblStatic006";
            // 
            // grdErrorHistory
            // 
            this.grdErrorHistory.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdErrorHistory.AllowEditing = false;
            this.grdErrorHistory.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdErrorHistory.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.grdErrorHistory.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.grdErrorHistory, "grdErrorHistory");
            this.grdErrorHistory.ExtendLastCol = true;
            this.grdErrorHistory.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdErrorHistory.ItemName = null;
            this.grdErrorHistory.Name = "grdErrorHistory";
            this.grdErrorHistory.Rows.Count = 17;
            this.grdErrorHistory.Rows.DefaultSize = 16;
            this.grdErrorHistory.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdErrorHistory.SelectedCols")));
            this.grdErrorHistory.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdErrorHistory.SelectedRows")));
            this.grdErrorHistory.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdErrorHistory.StyleInfo = resources.GetString("grdErrorHistory.StyleInfo");
            // 
            // lblStatic001
            // 
            resources.ApplyResources(this.lblStatic001, "lblStatic001");
            this.lblStatic001.Name = "lblStatic001";
            // 
            // grpUnit
            // 
            this.grpUnit.Controls.Add(this.btnErrorClear);
            this.grpUnit.Controls.Add(this.txtError);
            this.grpUnit.Controls.Add(this.lblStatic004);
            this.grpUnit.Controls.Add(this.lblStatic002);
            this.grpUnit.Controls.Add(this.grdErrorInformation);
            this.grpUnit.Controls.Add(this.lblStatic005);
            this.grpUnit.Controls.Add(this.txtWork);
            this.grpUnit.Controls.Add(this.lblStatic003);
            resources.ApplyResources(this.grpUnit, "grpUnit");
            this.grpUnit.Name = "grpUnit";
            this.grpUnit.TabStop = false;
            // 
            // btnErrorClear
            // 
            resources.ApplyResources(this.btnErrorClear, "btnErrorClear");
            this.btnErrorClear.Name = "btnErrorClear";
            this.btnErrorClear.UseVisualStyleBackColor = true;
            this.btnErrorClear.Click += new System.EventHandler(this.btnErrorClear_Click);
            // 
            // txtError
            // 
            resources.ApplyResources(this.txtError, "txtError");
            this.txtError.Name = "txtError";
            this.txtError.ReadOnly = true;
            this.txtError.TabStop = false;
            // 
            // lblStatic004
            // 
            resources.ApplyResources(this.lblStatic004, "lblStatic004");
            this.lblStatic004.Name = "lblStatic004";
            this.toolTip1.SetToolTip(this.lblStatic004, resources.GetString("lblStatic004.ToolTip"));
            // 
            // lblStatic002
            // 
            resources.ApplyResources(this.lblStatic002, "lblStatic002");
            this.lblStatic002.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblStatic002.Name = "lblStatic002";
            // 
            // grdErrorInformation
            // 
            this.grdErrorInformation.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdErrorInformation.AllowEditing = false;
            this.grdErrorInformation.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdErrorInformation.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.grdErrorInformation.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.grdErrorInformation, "grdErrorInformation");
            this.grdErrorInformation.ExtendLastCol = true;
            this.grdErrorInformation.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdErrorInformation.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.grdErrorInformation.ItemName = null;
            this.grdErrorInformation.Name = "grdErrorInformation";
            this.grdErrorInformation.Rows.Count = 2;
            this.grdErrorInformation.Rows.DefaultSize = 16;
            this.grdErrorInformation.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdErrorInformation.SelectedCols")));
            this.grdErrorInformation.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdErrorInformation.SelectedRows")));
            this.grdErrorInformation.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdErrorInformation.StyleInfo = resources.GetString("grdErrorInformation.StyleInfo");
            this.grdErrorInformation.TabStop = false;
            // 
            // lblStatic005
            // 
            resources.ApplyResources(this.lblStatic005, "lblStatic005");
            this.lblStatic005.Name = "lblStatic005";
            this.toolTip1.SetToolTip(this.lblStatic005, resources.GetString("lblStatic005.ToolTip"));
            // 
            // txtWork
            // 
            resources.ApplyResources(this.txtWork, "txtWork");
            this.txtWork.Name = "txtWork";
            this.txtWork.ReadOnly = true;
            this.txtWork.TabStop = false;
            // 
            // lblStatic003
            // 
            resources.ApplyResources(this.lblStatic003, "lblStatic003");
            this.lblStatic003.Name = "lblStatic003";
            this.toolTip1.SetToolTip(this.lblStatic003, resources.GetString("lblStatic003.ToolTip"));
            // 
            // tabAccessPage
            // 
            this.tabAccessPage.Controls.Add(this.lblStatic007);
            this.tabAccessPage.Controls.Add(this.grdAccess);
            resources.ApplyResources(this.tabAccessPage, "tabAccessPage");
            this.tabAccessPage.Name = "tabAccessPage";
            this.tabAccessPage.UseVisualStyleBackColor = true;
            // 
            // lblStatic007
            // 
            resources.ApplyResources(this.lblStatic007, "lblStatic007");
            this.lblStatic007.Name = "lblStatic007";
            // 
            // grdAccess
            // 
            this.grdAccess.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdAccess.AllowEditing = false;
            this.grdAccess.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdAccess.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.grdAccess.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.grdAccess, "grdAccess");
            this.grdAccess.ExtendLastCol = true;
            this.grdAccess.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdAccess.ItemName = null;
            this.grdAccess.Name = "grdAccess";
            this.grdAccess.Rows.Count = 65;
            this.grdAccess.Rows.DefaultSize = 16;
            this.grdAccess.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdAccess.SelectedCols")));
            this.grdAccess.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdAccess.SelectedRows")));
            this.grdAccess.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdAccess.StyleInfo = resources.GetString("grdAccess.StyleInfo");
            // 
            // tabFtpPage
            // 
            this.tabFtpPage.Controls.Add(this.grpFTPBuffer);
            this.tabFtpPage.Controls.Add(this.lblStatic008);
            this.tabFtpPage.Controls.Add(this.grdFtp);
            resources.ApplyResources(this.tabFtpPage, "tabFtpPage");
            this.tabFtpPage.Name = "tabFtpPage";
            this.tabFtpPage.UseVisualStyleBackColor = true;
            // 
            // grpFTPBuffer
            // 
            this.grpFTPBuffer.Controls.Add(this.btnFTPBufferClear);
            this.grpFTPBuffer.Controls.Add(this.label5);
            this.grpFTPBuffer.Controls.Add(this.grdFTPbuffer);
            resources.ApplyResources(this.grpFTPBuffer, "grpFTPBuffer");
            this.grpFTPBuffer.Name = "grpFTPBuffer";
            this.grpFTPBuffer.TabStop = false;
            // 
            // btnFTPBufferClear
            // 
            resources.ApplyResources(this.btnFTPBufferClear, "btnFTPBufferClear");
            this.btnFTPBufferClear.Name = "btnFTPBufferClear";
            this.btnFTPBufferClear.UseVisualStyleBackColor = true;
            this.btnFTPBufferClear.Click += new System.EventHandler(this.btnFTPBufferClear_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.CadetBlue;
            this.label5.Name = "label5";
            // 
            // grdFTPbuffer
            // 
            this.grdFTPbuffer.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdFTPbuffer.AllowEditing = false;
            this.grdFTPbuffer.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdFTPbuffer.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.grdFTPbuffer.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.grdFTPbuffer, "grdFTPbuffer");
            this.grdFTPbuffer.ExtendLastCol = true;
            this.grdFTPbuffer.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdFTPbuffer.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.grdFTPbuffer.ItemName = null;
            this.grdFTPbuffer.Name = "grdFTPbuffer";
            this.grdFTPbuffer.Rows.Count = 3;
            this.grdFTPbuffer.Rows.DefaultSize = 16;
            this.grdFTPbuffer.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdFTPbuffer.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdFTPbuffer.SelectedCols")));
            this.grdFTPbuffer.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdFTPbuffer.SelectedRows")));
            this.grdFTPbuffer.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdFTPbuffer.StyleInfo = resources.GetString("grdFTPbuffer.StyleInfo");
            this.grdFTPbuffer.TabStop = false;
            // 
            // lblStatic008
            // 
            resources.ApplyResources(this.lblStatic008, "lblStatic008");
            this.lblStatic008.Name = "lblStatic008";
            // 
            // grdFtp
            // 
            this.grdFtp.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdFtp.AllowEditing = false;
            this.grdFtp.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdFtp.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.grdFtp.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.grdFtp, "grdFtp");
            this.grdFtp.ExtendLastCol = true;
            this.grdFtp.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdFtp.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.grdFtp.ItemName = null;
            this.grdFtp.Name = "grdFtp";
            this.grdFtp.Rows.Count = 17;
            this.grdFtp.Rows.DefaultSize = 16;
            this.grdFtp.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdFtp.SelectedCols")));
            this.grdFtp.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdFtp.SelectedRows")));
            this.grdFtp.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdFtp.StyleInfo = resources.GetString("grdFtp.StyleInfo");
            this.grdFtp.TabStop = false;
            // 
            // tabMailPage
            // 
            this.tabMailPage.Controls.Add(this.grpMailBuffer);
            this.tabMailPage.Controls.Add(this.label2);
            this.tabMailPage.Controls.Add(this.lblStatic012);
            this.tabMailPage.Controls.Add(this.txtMailErrarCode);
            this.tabMailPage.Controls.Add(this.lblStatic009);
            this.tabMailPage.Controls.Add(this.lblStstic011);
            this.tabMailPage.Controls.Add(this.lblStatic010);
            this.tabMailPage.Controls.Add(this.txtMailError);
            this.tabMailPage.Controls.Add(this.txtMailOk);
            resources.ApplyResources(this.tabMailPage, "tabMailPage");
            this.tabMailPage.Name = "tabMailPage";
            this.tabMailPage.UseVisualStyleBackColor = true;
            // 
            // grpMailBuffer
            // 
            this.grpMailBuffer.Controls.Add(this.btnMailBufferClear);
            this.grpMailBuffer.Controls.Add(this.label6);
            this.grpMailBuffer.Controls.Add(this.grdMailBuffer);
            resources.ApplyResources(this.grpMailBuffer, "grpMailBuffer");
            this.grpMailBuffer.Name = "grpMailBuffer";
            this.grpMailBuffer.TabStop = false;
            // 
            // btnMailBufferClear
            // 
            resources.ApplyResources(this.btnMailBufferClear, "btnMailBufferClear");
            this.btnMailBufferClear.Name = "btnMailBufferClear";
            this.btnMailBufferClear.UseVisualStyleBackColor = true;
            this.btnMailBufferClear.Click += new System.EventHandler(this.btnMailBufferClear_Click);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.CadetBlue;
            this.label6.Name = "label6";
            // 
            // grdMailBuffer
            // 
            this.grdMailBuffer.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdMailBuffer.AllowEditing = false;
            this.grdMailBuffer.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdMailBuffer.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.grdMailBuffer.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.grdMailBuffer, "grdMailBuffer");
            this.grdMailBuffer.ExtendLastCol = true;
            this.grdMailBuffer.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdMailBuffer.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.grdMailBuffer.ItemName = null;
            this.grdMailBuffer.Name = "grdMailBuffer";
            this.grdMailBuffer.Rows.Count = 3;
            this.grdMailBuffer.Rows.DefaultSize = 16;
            this.grdMailBuffer.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdMailBuffer.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdMailBuffer.SelectedCols")));
            this.grdMailBuffer.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdMailBuffer.SelectedRows")));
            this.grdMailBuffer.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdMailBuffer.StyleInfo = resources.GetString("grdMailBuffer.StyleInfo");
            this.grdMailBuffer.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.CadetBlue;
            this.label2.Name = "label2";
            // 
            // lblStatic012
            // 
            resources.ApplyResources(this.lblStatic012, "lblStatic012");
            this.lblStatic012.Name = "lblStatic012";
            // 
            // txtMailErrarCode
            // 
            resources.ApplyResources(this.txtMailErrarCode, "txtMailErrarCode");
            this.txtMailErrarCode.Name = "txtMailErrarCode";
            this.txtMailErrarCode.ReadOnly = true;
            this.txtMailErrarCode.TabStop = false;
            // 
            // lblStatic009
            // 
            resources.ApplyResources(this.lblStatic009, "lblStatic009");
            this.lblStatic009.Name = "lblStatic009";
            // 
            // lblStstic011
            // 
            resources.ApplyResources(this.lblStstic011, "lblStstic011");
            this.lblStstic011.Name = "lblStstic011";
            // 
            // lblStatic010
            // 
            resources.ApplyResources(this.lblStatic010, "lblStatic010");
            this.lblStatic010.Name = "lblStatic010";
            // 
            // txtMailError
            // 
            resources.ApplyResources(this.txtMailError, "txtMailError");
            this.txtMailError.Name = "txtMailError";
            this.txtMailError.ReadOnly = true;
            this.txtMailError.TabStop = false;
            // 
            // txtMailOk
            // 
            resources.ApplyResources(this.txtMailOk, "txtMailOk");
            this.txtMailOk.Name = "txtMailOk";
            this.txtMailOk.ReadOnly = true;
            this.txtMailOk.TabStop = false;
            // 
            // tabProductInformationPage
            // 
            this.tabProductInformationPage.Controls.Add(this.lblStatic022);
            this.tabProductInformationPage.Controls.Add(this.lblStatic020);
            this.tabProductInformationPage.Controls.Add(this.lblStatic021);
            this.tabProductInformationPage.Controls.Add(this.tetVersion);
            this.tabProductInformationPage.Controls.Add(this.tetSerialNo);
            resources.ApplyResources(this.tabProductInformationPage, "tabProductInformationPage");
            this.tabProductInformationPage.Name = "tabProductInformationPage";
            this.tabProductInformationPage.UseVisualStyleBackColor = true;
            // 
            // lblStatic022
            // 
            resources.ApplyResources(this.lblStatic022, "lblStatic022");
            this.lblStatic022.Name = "lblStatic022";
            // 
            // lblStatic020
            // 
            resources.ApplyResources(this.lblStatic020, "lblStatic020");
            this.lblStatic020.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblStatic020.Name = "lblStatic020";
            // 
            // lblStatic021
            // 
            resources.ApplyResources(this.lblStatic021, "lblStatic021");
            this.lblStatic021.Name = "lblStatic021";
            // 
            // tetVersion
            // 
            resources.ApplyResources(this.tetVersion, "tetVersion");
            this.tetVersion.Name = "tetVersion";
            this.tetVersion.ReadOnly = true;
            this.tetVersion.TabStop = false;
            // 
            // tetSerialNo
            // 
            resources.ApplyResources(this.tetSerialNo, "tetSerialNo");
            this.tetSerialNo.Name = "tetSerialNo";
            this.tetSerialNo.ReadOnly = true;
            this.tetSerialNo.TabStop = false;
            // 
            // tabUnitControlPage
            // 
            this.tabUnitControlPage.Controls.Add(this.groupBox3);
            this.tabUnitControlPage.Controls.Add(this.lalStatic013);
            this.tabUnitControlPage.Controls.Add(this.grpUnitControl);
            this.tabUnitControlPage.Controls.Add(this.grpCFFormat);
            this.tabUnitControlPage.Controls.Add(this.grpCFControl);
            resources.ApplyResources(this.tabUnitControlPage, "tabUnitControlPage");
            this.tabUnitControlPage.Name = "tabUnitControlPage";
            this.tabUnitControlPage.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.labeluserateper);
            this.groupBox3.Controls.Add(this.txtCFUserate);
            this.groupBox3.Controls.Add(this.labelcfuserate);
            this.groupBox3.Controls.Add(this.lblStatic016);
            this.groupBox3.Controls.Add(this.labelfreeKB);
            this.groupBox3.Controls.Add(this.labeltotalKB);
            this.groupBox3.Controls.Add(this.txtCFAccess);
            this.groupBox3.Controls.Add(this.txtCFFreeSpace);
            this.groupBox3.Controls.Add(this.txtCFMaxSize);
            this.groupBox3.Controls.Add(this.labelcffree);
            this.groupBox3.Controls.Add(this.labcfTotal);
            this.groupBox3.Controls.Add(this.label4);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // labeluserateper
            // 
            resources.ApplyResources(this.labeluserateper, "labeluserateper");
            this.labeluserateper.Name = "labeluserateper";
            this.toolTip1.SetToolTip(this.labeluserateper, resources.GetString("labeluserateper.ToolTip"));
            // 
            // txtCFUserate
            // 
            resources.ApplyResources(this.txtCFUserate, "txtCFUserate");
            this.txtCFUserate.Name = "txtCFUserate";
            this.txtCFUserate.ReadOnly = true;
            this.txtCFUserate.TabStop = false;
            // 
            // labelcfuserate
            // 
            resources.ApplyResources(this.labelcfuserate, "labelcfuserate");
            this.labelcfuserate.Name = "labelcfuserate";
            this.toolTip1.SetToolTip(this.labelcfuserate, resources.GetString("labelcfuserate.ToolTip"));
            // 
            // lblStatic016
            // 
            resources.ApplyResources(this.lblStatic016, "lblStatic016");
            this.lblStatic016.Name = "lblStatic016";
            this.toolTip1.SetToolTip(this.lblStatic016, resources.GetString("lblStatic016.ToolTip"));
            // 
            // labelfreeKB
            // 
            resources.ApplyResources(this.labelfreeKB, "labelfreeKB");
            this.labelfreeKB.Name = "labelfreeKB";
            this.toolTip1.SetToolTip(this.labelfreeKB, resources.GetString("labelfreeKB.ToolTip"));
            // 
            // labeltotalKB
            // 
            resources.ApplyResources(this.labeltotalKB, "labeltotalKB");
            this.labeltotalKB.Name = "labeltotalKB";
            this.toolTip1.SetToolTip(this.labeltotalKB, resources.GetString("labeltotalKB.ToolTip"));
            // 
            // txtCFAccess
            // 
            resources.ApplyResources(this.txtCFAccess, "txtCFAccess");
            this.txtCFAccess.Name = "txtCFAccess";
            this.txtCFAccess.ReadOnly = true;
            this.txtCFAccess.TabStop = false;
            this.txtCFAccess.TextChanged += new System.EventHandler(this.txtCFAccess_TextChanged);
            // 
            // txtCFFreeSpace
            // 
            resources.ApplyResources(this.txtCFFreeSpace, "txtCFFreeSpace");
            this.txtCFFreeSpace.Name = "txtCFFreeSpace";
            this.txtCFFreeSpace.ReadOnly = true;
            this.txtCFFreeSpace.TabStop = false;
            // 
            // txtCFMaxSize
            // 
            resources.ApplyResources(this.txtCFMaxSize, "txtCFMaxSize");
            this.txtCFMaxSize.Name = "txtCFMaxSize";
            this.txtCFMaxSize.ReadOnly = true;
            this.txtCFMaxSize.TabStop = false;
            // 
            // labelcffree
            // 
            resources.ApplyResources(this.labelcffree, "labelcffree");
            this.labelcffree.Name = "labelcffree";
            this.toolTip1.SetToolTip(this.labelcffree, resources.GetString("labelcffree.ToolTip"));
            // 
            // labcfTotal
            // 
            resources.ApplyResources(this.labcfTotal, "labcfTotal");
            this.labcfTotal.Name = "labcfTotal";
            this.toolTip1.SetToolTip(this.labcfTotal, resources.GetString("labcfTotal.ToolTip"));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.CadetBlue;
            this.label4.Name = "label4";
            // 
            // lalStatic013
            // 
            resources.ApplyResources(this.lalStatic013, "lalStatic013");
            this.lalStatic013.Name = "lalStatic013";
            // 
            // grpUnitControl
            // 
            this.grpUnitControl.Controls.Add(this.lblStaatic014);
            this.grpUnitControl.Controls.Add(this.btnExecuteUnitControl);
            this.grpUnitControl.Controls.Add(this.rdoUnitOperationTypeErrorClear);
            this.grpUnitControl.Controls.Add(this.rdoUnitOperationTypeUpdate);
            this.grpUnitControl.Controls.Add(this.rdoUnitOperationTypeStart);
            this.grpUnitControl.Controls.Add(this.rdoUnitOperationTypeStop);
            resources.ApplyResources(this.grpUnitControl, "grpUnitControl");
            this.grpUnitControl.Name = "grpUnitControl";
            this.grpUnitControl.TabStop = false;
            // 
            // lblStaatic014
            // 
            resources.ApplyResources(this.lblStaatic014, "lblStaatic014");
            this.lblStaatic014.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblStaatic014.Name = "lblStaatic014";
            // 
            // btnExecuteUnitControl
            // 
            resources.ApplyResources(this.btnExecuteUnitControl, "btnExecuteUnitControl");
            this.btnExecuteUnitControl.Name = "btnExecuteUnitControl";
            this.btnExecuteUnitControl.UseVisualStyleBackColor = true;
            this.btnExecuteUnitControl.Click += new System.EventHandler(this.btnExecuteUnitControl_Click);
            // 
            // rdoUnitOperationTypeErrorClear
            // 
            resources.ApplyResources(this.rdoUnitOperationTypeErrorClear, "rdoUnitOperationTypeErrorClear");
            this.rdoUnitOperationTypeErrorClear.Name = "rdoUnitOperationTypeErrorClear";
            this.rdoUnitOperationTypeErrorClear.UseVisualStyleBackColor = true;
            // 
            // rdoUnitOperationTypeUpdate
            // 
            resources.ApplyResources(this.rdoUnitOperationTypeUpdate, "rdoUnitOperationTypeUpdate");
            this.rdoUnitOperationTypeUpdate.Name = "rdoUnitOperationTypeUpdate";
            this.rdoUnitOperationTypeUpdate.UseVisualStyleBackColor = true;
            // 
            // rdoUnitOperationTypeStart
            // 
            resources.ApplyResources(this.rdoUnitOperationTypeStart, "rdoUnitOperationTypeStart");
            this.rdoUnitOperationTypeStart.Name = "rdoUnitOperationTypeStart";
            this.rdoUnitOperationTypeStart.UseVisualStyleBackColor = true;
            // 
            // rdoUnitOperationTypeStop
            // 
            resources.ApplyResources(this.rdoUnitOperationTypeStop, "rdoUnitOperationTypeStop");
            this.rdoUnitOperationTypeStop.Checked = true;
            this.rdoUnitOperationTypeStop.Name = "rdoUnitOperationTypeStop";
            this.rdoUnitOperationTypeStop.TabStop = true;
            this.rdoUnitOperationTypeStop.UseVisualStyleBackColor = true;
            // 
            // grpCFFormat
            // 
            this.grpCFFormat.Controls.Add(this.lblStatic017);
            this.grpCFFormat.Controls.Add(this.btnExecuteCFFormat);
            this.grpCFFormat.Controls.Add(this.chkFormat);
            resources.ApplyResources(this.grpCFFormat, "grpCFFormat");
            this.grpCFFormat.Name = "grpCFFormat";
            this.grpCFFormat.TabStop = false;
            // 
            // lblStatic017
            // 
            resources.ApplyResources(this.lblStatic017, "lblStatic017");
            this.lblStatic017.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblStatic017.Name = "lblStatic017";
            // 
            // btnExecuteCFFormat
            // 
            resources.ApplyResources(this.btnExecuteCFFormat, "btnExecuteCFFormat");
            this.btnExecuteCFFormat.Name = "btnExecuteCFFormat";
            this.btnExecuteCFFormat.UseVisualStyleBackColor = true;
            this.btnExecuteCFFormat.Click += new System.EventHandler(this.btnExecuteCFFormat_Click);
            // 
            // chkFormat
            // 
            resources.ApplyResources(this.chkFormat, "chkFormat");
            this.chkFormat.Name = "chkFormat";
            this.chkFormat.UseVisualStyleBackColor = true;
            this.chkFormat.CheckedChanged += new System.EventHandler(this.chkFormat_CheckedChanged);
            // 
            // grpCFControl
            // 
            this.grpCFControl.Controls.Add(this.lblStatic015);
            this.grpCFControl.Controls.Add(this.btnExecuteCFAccess);
            this.grpCFControl.Controls.Add(this.rdoAccessTypeStop);
            this.grpCFControl.Controls.Add(this.btnAccessTypeStart);
            resources.ApplyResources(this.grpCFControl, "grpCFControl");
            this.grpCFControl.Name = "grpCFControl";
            this.grpCFControl.TabStop = false;
            this.grpCFControl.Enter += new System.EventHandler(this.grpCFControl_Enter);
            // 
            // lblStatic015
            // 
            resources.ApplyResources(this.lblStatic015, "lblStatic015");
            this.lblStatic015.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblStatic015.Name = "lblStatic015";
            // 
            // btnExecuteCFAccess
            // 
            resources.ApplyResources(this.btnExecuteCFAccess, "btnExecuteCFAccess");
            this.btnExecuteCFAccess.Name = "btnExecuteCFAccess";
            this.btnExecuteCFAccess.UseVisualStyleBackColor = true;
            this.btnExecuteCFAccess.Click += new System.EventHandler(this.btnExecuteCFAccess_Click);
            // 
            // rdoAccessTypeStop
            // 
            resources.ApplyResources(this.rdoAccessTypeStop, "rdoAccessTypeStop");
            this.rdoAccessTypeStop.Checked = true;
            this.rdoAccessTypeStop.Name = "rdoAccessTypeStop";
            this.rdoAccessTypeStop.TabStop = true;
            this.toolTip1.SetToolTip(this.rdoAccessTypeStop, resources.GetString("rdoAccessTypeStop.ToolTip"));
            this.rdoAccessTypeStop.UseVisualStyleBackColor = false;
            // 
            // btnAccessTypeStart
            // 
            resources.ApplyResources(this.btnAccessTypeStart, "btnAccessTypeStart");
            this.btnAccessTypeStart.Name = "btnAccessTypeStart";
            this.toolTip1.SetToolTip(this.btnAccessTypeStart, resources.GetString("btnAccessTypeStart.ToolTip"));
            this.btnAccessTypeStart.UseVisualStyleBackColor = true;
            // 
            // tabLoggingPage
            // 
            this.tabLoggingPage.Controls.Add(this.lblStatic018);
            this.tabLoggingPage.Controls.Add(this.grploggingControl);
            this.tabLoggingPage.Controls.Add(this.grdLogging);
            resources.ApplyResources(this.tabLoggingPage, "tabLoggingPage");
            this.tabLoggingPage.Name = "tabLoggingPage";
            this.tabLoggingPage.UseVisualStyleBackColor = true;
            // 
            // lblStatic018
            // 
            resources.ApplyResources(this.lblStatic018, "lblStatic018");
            this.lblStatic018.Name = "lblStatic018";
            // 
            // grploggingControl
            // 
            this.grploggingControl.Controls.Add(this.btnExecuteLoggingControl);
            this.grploggingControl.Controls.Add(this.rdoLoggingOperationTypeFile);
            this.grploggingControl.Controls.Add(this.rdoLoggingOperationTypeTrigger);
            this.grploggingControl.Controls.Add(this.rdoLoggingOperationTypeStart);
            this.grploggingControl.Controls.Add(this.rdoLoggingOperationTypeStop);
            resources.ApplyResources(this.grploggingControl, "grploggingControl");
            this.grploggingControl.Name = "grploggingControl";
            this.grploggingControl.TabStop = false;
            // 
            // btnExecuteLoggingControl
            // 
            resources.ApplyResources(this.btnExecuteLoggingControl, "btnExecuteLoggingControl");
            this.btnExecuteLoggingControl.Name = "btnExecuteLoggingControl";
            this.btnExecuteLoggingControl.UseVisualStyleBackColor = true;
            this.btnExecuteLoggingControl.Click += new System.EventHandler(this.btnExecuteLoggingControl_Click);
            // 
            // rdoLoggingOperationTypeFile
            // 
            resources.ApplyResources(this.rdoLoggingOperationTypeFile, "rdoLoggingOperationTypeFile");
            this.rdoLoggingOperationTypeFile.Name = "rdoLoggingOperationTypeFile";
            this.rdoLoggingOperationTypeFile.UseVisualStyleBackColor = true;
            // 
            // rdoLoggingOperationTypeTrigger
            // 
            resources.ApplyResources(this.rdoLoggingOperationTypeTrigger, "rdoLoggingOperationTypeTrigger");
            this.rdoLoggingOperationTypeTrigger.Name = "rdoLoggingOperationTypeTrigger";
            this.rdoLoggingOperationTypeTrigger.UseVisualStyleBackColor = true;
            // 
            // rdoLoggingOperationTypeStart
            // 
            resources.ApplyResources(this.rdoLoggingOperationTypeStart, "rdoLoggingOperationTypeStart");
            this.rdoLoggingOperationTypeStart.Name = "rdoLoggingOperationTypeStart";
            this.rdoLoggingOperationTypeStart.UseVisualStyleBackColor = true;
            // 
            // rdoLoggingOperationTypeStop
            // 
            resources.ApplyResources(this.rdoLoggingOperationTypeStop, "rdoLoggingOperationTypeStop");
            this.rdoLoggingOperationTypeStop.Checked = true;
            this.rdoLoggingOperationTypeStop.Name = "rdoLoggingOperationTypeStop";
            this.rdoLoggingOperationTypeStop.TabStop = true;
            this.rdoLoggingOperationTypeStop.UseVisualStyleBackColor = true;
            // 
            // grdLogging
            // 
            this.grdLogging.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdLogging.AllowEditing = false;
            this.grdLogging.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdLogging.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.grdLogging.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.grdLogging, "grdLogging");
            this.grdLogging.ExtendLastCol = true;
            this.grdLogging.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdLogging.ItemName = null;
            this.grdLogging.Name = "grdLogging";
            this.grdLogging.Rows.Count = 65;
            this.grdLogging.Rows.DefaultSize = 16;
            this.grdLogging.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdLogging.SelectedCols")));
            this.grdLogging.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdLogging.SelectedRows")));
            this.grdLogging.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdLogging.StyleInfo = resources.GetString("grdLogging.StyleInfo");
            // 
            // tabEventPage
            // 
            this.tabEventPage.Controls.Add(this.label1);
            this.tabEventPage.Controls.Add(this.groupBox1);
            this.tabEventPage.Controls.Add(this.grdEvent);
            resources.ApplyResources(this.tabEventPage, "tabEventPage");
            this.tabEventPage.Name = "tabEventPage";
            this.tabEventPage.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnExecuteEventControl);
            this.groupBox1.Controls.Add(this.rdoEventOperationTypeFile);
            this.groupBox1.Controls.Add(this.rdoEventOperationTypeStart);
            this.groupBox1.Controls.Add(this.rdoEventOperationTypeStop);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnExecuteEventControl
            // 
            resources.ApplyResources(this.btnExecuteEventControl, "btnExecuteEventControl");
            this.btnExecuteEventControl.Name = "btnExecuteEventControl";
            this.btnExecuteEventControl.UseVisualStyleBackColor = true;
            this.btnExecuteEventControl.Click += new System.EventHandler(this.btnExecuteEventControl_Click);
            // 
            // rdoEventOperationTypeFile
            // 
            resources.ApplyResources(this.rdoEventOperationTypeFile, "rdoEventOperationTypeFile");
            this.rdoEventOperationTypeFile.Name = "rdoEventOperationTypeFile";
            this.rdoEventOperationTypeFile.UseVisualStyleBackColor = true;
            // 
            // rdoEventOperationTypeStart
            // 
            resources.ApplyResources(this.rdoEventOperationTypeStart, "rdoEventOperationTypeStart");
            this.rdoEventOperationTypeStart.Name = "rdoEventOperationTypeStart";
            this.rdoEventOperationTypeStart.UseVisualStyleBackColor = true;
            // 
            // rdoEventOperationTypeStop
            // 
            resources.ApplyResources(this.rdoEventOperationTypeStop, "rdoEventOperationTypeStop");
            this.rdoEventOperationTypeStop.Checked = true;
            this.rdoEventOperationTypeStop.Name = "rdoEventOperationTypeStop";
            this.rdoEventOperationTypeStop.TabStop = true;
            this.rdoEventOperationTypeStop.UseVisualStyleBackColor = true;
            // 
            // grdEvent
            // 
            this.grdEvent.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdEvent.AllowEditing = false;
            this.grdEvent.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdEvent.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.grdEvent.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.grdEvent, "grdEvent");
            this.grdEvent.ExtendLastCol = true;
            this.grdEvent.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdEvent.ItemName = null;
            this.grdEvent.Name = "grdEvent";
            this.grdEvent.Rows.Count = 65;
            this.grdEvent.Rows.DefaultSize = 16;
            this.grdEvent.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdEvent.SelectedCols")));
            this.grdEvent.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdEvent.SelectedRows")));
            this.grdEvent.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdEvent.StyleInfo = resources.GetString("grdEvent.StyleInfo");
            // 
            // tabReportPage
            // 
            this.tabReportPage.Controls.Add(this.lblStatic019);
            this.tabReportPage.Controls.Add(this.grpReport);
            this.tabReportPage.Controls.Add(this.grdReport);
            resources.ApplyResources(this.tabReportPage, "tabReportPage");
            this.tabReportPage.Name = "tabReportPage";
            this.tabReportPage.UseVisualStyleBackColor = true;
            // 
            // lblStatic019
            // 
            resources.ApplyResources(this.lblStatic019, "lblStatic019");
            this.lblStatic019.Name = "lblStatic019";
            // 
            // grpReport
            // 
            this.grpReport.Controls.Add(this.btnExecuteReportControl);
            this.grpReport.Controls.Add(this.rdoReportOperationTypeOneshot);
            this.grpReport.Controls.Add(this.rdoReportOperationTypeFile);
            this.grpReport.Controls.Add(this.rdoReportOperationTypeTrigger);
            this.grpReport.Controls.Add(this.rdoReportOperationTypeStart);
            this.grpReport.Controls.Add(this.rdoReportOperationTypeStop);
            resources.ApplyResources(this.grpReport, "grpReport");
            this.grpReport.Name = "grpReport";
            this.grpReport.TabStop = false;
            // 
            // btnExecuteReportControl
            // 
            resources.ApplyResources(this.btnExecuteReportControl, "btnExecuteReportControl");
            this.btnExecuteReportControl.Name = "btnExecuteReportControl";
            this.btnExecuteReportControl.UseVisualStyleBackColor = true;
            this.btnExecuteReportControl.Click += new System.EventHandler(this.btnExecuteReportControl_Click);
            // 
            // rdoReportOperationTypeOneshot
            // 
            resources.ApplyResources(this.rdoReportOperationTypeOneshot, "rdoReportOperationTypeOneshot");
            this.rdoReportOperationTypeOneshot.Name = "rdoReportOperationTypeOneshot";
            this.rdoReportOperationTypeOneshot.UseVisualStyleBackColor = true;
            // 
            // rdoReportOperationTypeFile
            // 
            resources.ApplyResources(this.rdoReportOperationTypeFile, "rdoReportOperationTypeFile");
            this.rdoReportOperationTypeFile.Name = "rdoReportOperationTypeFile";
            this.rdoReportOperationTypeFile.UseVisualStyleBackColor = true;
            // 
            // rdoReportOperationTypeTrigger
            // 
            resources.ApplyResources(this.rdoReportOperationTypeTrigger, "rdoReportOperationTypeTrigger");
            this.rdoReportOperationTypeTrigger.Name = "rdoReportOperationTypeTrigger";
            this.rdoReportOperationTypeTrigger.UseVisualStyleBackColor = true;
            // 
            // rdoReportOperationTypeStart
            // 
            resources.ApplyResources(this.rdoReportOperationTypeStart, "rdoReportOperationTypeStart");
            this.rdoReportOperationTypeStart.Name = "rdoReportOperationTypeStart";
            this.rdoReportOperationTypeStart.UseVisualStyleBackColor = true;
            // 
            // rdoReportOperationTypeStop
            // 
            resources.ApplyResources(this.rdoReportOperationTypeStop, "rdoReportOperationTypeStop");
            this.rdoReportOperationTypeStop.Checked = true;
            this.rdoReportOperationTypeStop.Name = "rdoReportOperationTypeStop";
            this.rdoReportOperationTypeStop.TabStop = true;
            this.rdoReportOperationTypeStop.UseVisualStyleBackColor = true;
            // 
            // grdReport
            // 
            this.grdReport.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdReport.AllowEditing = false;
            this.grdReport.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdReport.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.grdReport.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.grdReport, "grdReport");
            this.grdReport.ExtendLastCol = true;
            this.grdReport.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdReport.ItemName = null;
            this.grdReport.Name = "grdReport";
            this.grdReport.Rows.Count = 65;
            this.grdReport.Rows.DefaultSize = 16;
            this.grdReport.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdReport.SelectedCols")));
            this.grdReport.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdReport.SelectedRows")));
            this.grdReport.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdReport.StyleInfo = resources.GetString("grdReport.StyleInfo");
            // 
            // tabPingPage
            // 
            this.tabPingPage.Controls.Add(this.label9);
            this.tabPingPage.Controls.Add(this.groupBox6);
            this.tabPingPage.Controls.Add(this.groupBox5);
            resources.ApplyResources(this.tabPingPage, "tabPingPage");
            this.tabPingPage.Name = "tabPingPage";
            this.tabPingPage.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.txtCnt);
            this.groupBox6.Controls.Add(this.label15);
            this.groupBox6.Controls.Add(this.grdPngTstRst);
            this.groupBox6.Controls.Add(this.label17);
            this.groupBox6.Controls.Add(this.c1FlexGrid3);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // txtCnt
            // 
            this.txtCnt.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txtCnt, "txtCnt");
            this.txtCnt.IsRequired = false;
            this.txtCnt.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtCnt.Name = "txtCnt";
            this.txtCnt.ReadOnly = true;
            this.txtCnt.StringValue = "/";
            this.txtCnt.TabStop = false;
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            this.toolTip1.SetToolTip(this.label15, resources.GetString("label15.ToolTip"));
            // 
            // grdPngTstRst
            // 
            this.grdPngTstRst.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdPngTstRst.AllowEditing = false;
            this.grdPngTstRst.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdPngTstRst.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.grdPngTstRst, "grdPngTstRst");
            this.grdPngTstRst.ExtendLastCol = true;
            this.grdPngTstRst.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdPngTstRst.ItemName = null;
            this.grdPngTstRst.Name = "grdPngTstRst";
            this.grdPngTstRst.Rows.Count = 51;
            this.grdPngTstRst.Rows.DefaultSize = 17;
            this.grdPngTstRst.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdPngTstRst.SelectedCols")));
            this.grdPngTstRst.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdPngTstRst.SelectedRows")));
            this.grdPngTstRst.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdPngTstRst.StyleInfo = resources.GetString("grdPngTstRst.StyleInfo");
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.ForeColor = System.Drawing.Color.CadetBlue;
            this.label17.Name = "label17";
            // 
            // c1FlexGrid3
            // 
            this.c1FlexGrid3.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.c1FlexGrid3.AllowEditing = false;
            this.c1FlexGrid3.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.c1FlexGrid3.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.c1FlexGrid3.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.c1FlexGrid3, "c1FlexGrid3");
            this.c1FlexGrid3.ExtendLastCol = true;
            this.c1FlexGrid3.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.c1FlexGrid3.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.c1FlexGrid3.ItemName = null;
            this.c1FlexGrid3.Name = "c1FlexGrid3";
            this.c1FlexGrid3.Rows.Count = 2;
            this.c1FlexGrid3.Rows.DefaultSize = 17;
            this.c1FlexGrid3.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("c1FlexGrid3.SelectedCols")));
            this.c1FlexGrid3.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("c1FlexGrid3.SelectedRows")));
            this.c1FlexGrid3.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.c1FlexGrid3.StyleInfo = resources.GetString("c1FlexGrid3.StyleInfo");
            this.c1FlexGrid3.TabStop = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.txtSendCnt);
            this.groupBox5.Controls.Add(this.txtTimeout);
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Controls.Add(this.label7);
            this.groupBox5.Controls.Add(this.txtTargetUnit);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this.btnExecution);
            this.groupBox5.Controls.Add(this.c1FlexGrid2);
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.label16);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // txtSendCnt
            // 
            resources.ApplyResources(this.txtSendCnt, "txtSendCnt");
            this.txtSendCnt.IntValue = 4;
            this.txtSendCnt.IsRequired = true;
            this.txtSendCnt.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtSendCnt.Max = 50;
            this.txtSendCnt.Min = 1;
            this.txtSendCnt.Name = "txtSendCnt";
            this.txtSendCnt.StringValue = "4";
            // 
            // txtTimeout
            // 
            resources.ApplyResources(this.txtTimeout, "txtTimeout");
            this.txtTimeout.IntValue = 1;
            this.txtTimeout.IsRequired = true;
            this.txtTimeout.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtTimeout.Max = 30;
            this.txtTimeout.Min = 1;
            this.txtTimeout.Name = "txtTimeout";
            this.txtTimeout.StringValue = "1";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.Color.CadetBlue;
            this.label14.Name = "label14";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.toolTip1.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.CadetBlue;
            this.label7.Name = "label7";
            // 
            // txtTargetUnit
            // 
            resources.ApplyResources(this.txtTargetUnit, "txtTargetUnit");
            this.txtTargetUnit.IsRequired = false;
            this.txtTargetUnit.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtTargetUnit.Name = "txtTargetUnit";
            this.txtTargetUnit.StringValue = "";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.Color.CadetBlue;
            this.label10.Name = "label10";
            // 
            // btnExecution
            // 
            resources.ApplyResources(this.btnExecution, "btnExecution");
            this.btnExecution.Name = "btnExecution";
            this.btnExecution.UseVisualStyleBackColor = true;
            this.btnExecution.Click += new System.EventHandler(this.btnExecution_Click);
            // 
            // c1FlexGrid2
            // 
            this.c1FlexGrid2.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.c1FlexGrid2.AllowEditing = false;
            this.c1FlexGrid2.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.c1FlexGrid2.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.c1FlexGrid2.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.c1FlexGrid2, "c1FlexGrid2");
            this.c1FlexGrid2.ExtendLastCol = true;
            this.c1FlexGrid2.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.c1FlexGrid2.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.c1FlexGrid2.ItemName = null;
            this.c1FlexGrid2.Name = "c1FlexGrid2";
            this.c1FlexGrid2.Rows.Count = 2;
            this.c1FlexGrid2.Rows.DefaultSize = 17;
            this.c1FlexGrid2.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("c1FlexGrid2.SelectedCols")));
            this.c1FlexGrid2.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("c1FlexGrid2.SelectedRows")));
            this.c1FlexGrid2.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.c1FlexGrid2.StyleInfo = resources.GetString("c1FlexGrid2.StyleInfo");
            this.c1FlexGrid2.TabStop = false;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            this.toolTip1.SetToolTip(this.label13, resources.GetString("label13.ToolTip"));
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            this.toolTip1.SetToolTip(this.label11, resources.GetString("label11.ToolTip"));
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            this.toolTip1.SetToolTip(this.label12, resources.GetString("label12.ToolTip"));
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            this.toolTip1.SetToolTip(this.label16, resources.GetString("label16.ToolTip"));
            // 
            // tabExEventPage
            // 
            this.tabExEventPage.Controls.Add(this.grdExEvent);
            this.tabExEventPage.Controls.Add(this.label18);
            resources.ApplyResources(this.tabExEventPage, "tabExEventPage");
            this.tabExEventPage.Name = "tabExEventPage";
            this.tabExEventPage.UseVisualStyleBackColor = true;
            // 
            // grdExEvent
            // 
            this.grdExEvent.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdExEvent.AllowEditing = false;
            this.grdExEvent.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdExEvent.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.grdExEvent.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.grdExEvent, "grdExEvent");
            this.grdExEvent.ExtendLastCol = true;
            this.grdExEvent.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdExEvent.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.grdExEvent.ItemName = null;
            this.grdExEvent.Name = "grdExEvent";
            this.grdExEvent.Rows.Count = 9;
            this.grdExEvent.Rows.DefaultSize = 16;
            this.grdExEvent.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdExEvent.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdExEvent.SelectedCols")));
            this.grdExEvent.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdExEvent.SelectedRows")));
            this.grdExEvent.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdExEvent.StyleInfo = resources.GetString("grdExEvent.StyleInfo");
            this.grdExEvent.TabStop = false;
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.Active = false;
            // 
            // lblCommNow
            // 
            this.lblCommNow.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblCommNow, "lblCommNow");
            this.lblCommNow.Name = "lblCommNow";
            // 
            // lblOperationMode
            // 
            this.lblOperationMode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblOperationMode, "lblOperationMode");
            this.lblOperationMode.Name = "lblOperationMode";
            // 
            // saveFileDialogReport
            // 
            this.saveFileDialogReport.DefaultExt = "xls";
            resources.ApplyResources(this.saveFileDialogReport, "saveFileDialogReport");
            // 
            // saveFileDialogLoggin
            // 
            this.saveFileDialogLoggin.DefaultExt = "csv";
            resources.ApplyResources(this.saveFileDialogLoggin, "saveFileDialogLoggin");
            // 
            // timerUpdate
            // 
            this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
            // 
            // saveFileDialogEvent
            // 
            this.saveFileDialogEvent.DefaultExt = "csv";
            resources.ApplyResources(this.saveFileDialogEvent, "saveFileDialogEvent");
            // 
            // saveFileDialogLoggingBin
            // 
            this.saveFileDialogLoggingBin.DefaultExt = "bin";
            resources.ApplyResources(this.saveFileDialogLoggingBin, "saveFileDialogLoggingBin");
            // 
            // saveFileDialogEventBin
            // 
            this.saveFileDialogEventBin.DefaultExt = "bin";
            resources.ApplyResources(this.saveFileDialogEventBin, "saveFileDialogEventBin");
            // 
            // unitControlWorker
            // 
            this.unitControlWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.unitControlWorker_DoWork);
            this.unitControlWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.unitControlWorker_RunWorkerCompleted);
            // 
            // loggingControlWorker
            // 
            this.loggingControlWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.loggingControlWorker_DoWork);
            this.loggingControlWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.loggingControlWorker_RunWorkerCompleted);
            // 
            // eventControlWorker
            // 
            this.eventControlWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.eventControlWorker_DoWork);
            this.eventControlWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.eventControlWorker_RunWorkerCompleted);
            // 
            // reportControlWorker
            // 
            this.reportControlWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.reportControlWorker_DoWork);
            this.reportControlWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.reportControlWorker_RunWorkerCompleted);
            // 
            // timStatusDisplayUpdate
            // 
            this.timStatusDisplayUpdate.Enabled = true;
            this.timStatusDisplayUpdate.Interval = 500D;
            this.timStatusDisplayUpdate.SynchronizingObject = this;
            this.timStatusDisplayUpdate.Elapsed += new System.Timers.ElapsedEventHandler(this.timStatusDisplayUpdate_Elapsed);
            // 
            // ConnectWorker
            // 
            this.ConnectWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.connectWorker_DoWork);
            this.ConnectWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.connectWorker_RunWorkerCompleted);
            // 
            // OnlineDiagnosisForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblOperationMode);
            this.Controls.Add(this.lblCommNow);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tabControlTool);
            this.DialogCancelButton = this.btnClose;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OnlineDiagnosisForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.OnlineDiagnosisForm_Load);
            this.Shown += new System.EventHandler(this.OnlineDiagnosisForm_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnlineDiagnosisForm_FormClosed);
            this.tabControlTool.ResumeLayout(false);
            this.tabUnitInformationPage.ResumeLayout(false);
            this.tabUnitInformationPage.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grpErrarHistory.ResumeLayout(false);
            this.grpErrarHistory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdErrorHistory)).EndInit();
            this.grpUnit.ResumeLayout(false);
            this.grpUnit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdErrorInformation)).EndInit();
            this.tabAccessPage.ResumeLayout(false);
            this.tabAccessPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAccess)).EndInit();
            this.tabFtpPage.ResumeLayout(false);
            this.tabFtpPage.PerformLayout();
            this.grpFTPBuffer.ResumeLayout(false);
            this.grpFTPBuffer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFTPbuffer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFtp)).EndInit();
            this.tabMailPage.ResumeLayout(false);
            this.tabMailPage.PerformLayout();
            this.grpMailBuffer.ResumeLayout(false);
            this.grpMailBuffer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMailBuffer)).EndInit();
            this.tabProductInformationPage.ResumeLayout(false);
            this.tabProductInformationPage.PerformLayout();
            this.tabUnitControlPage.ResumeLayout(false);
            this.tabUnitControlPage.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.grpUnitControl.ResumeLayout(false);
            this.grpUnitControl.PerformLayout();
            this.grpCFFormat.ResumeLayout(false);
            this.grpCFFormat.PerformLayout();
            this.grpCFControl.ResumeLayout(false);
            this.grpCFControl.PerformLayout();
            this.tabLoggingPage.ResumeLayout(false);
            this.tabLoggingPage.PerformLayout();
            this.grploggingControl.ResumeLayout(false);
            this.grploggingControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLogging)).EndInit();
            this.tabEventPage.ResumeLayout(false);
            this.tabEventPage.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdEvent)).EndInit();
            this.tabReportPage.ResumeLayout(false);
            this.tabReportPage.PerformLayout();
            this.grpReport.ResumeLayout(false);
            this.grpReport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdReport)).EndInit();
            this.tabPingPage.ResumeLayout(false);
            this.tabPingPage.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPngTstRst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid3)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid2)).EndInit();
            this.tabExEventPage.ResumeLayout(false);
            this.tabExEventPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdExEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timStatusDisplayUpdate)).EndInit();
            this.ResumeLayout(false);

        }

        // Designer fields (one per control that InitializeComponent creates)
        private System.Windows.Forms.TabControl tabControlTool;
        private System.Windows.Forms.TabPage tabUnitInformationPage;
        private System.Windows.Forms.Label lblModuleTime;
        private System.Windows.Forms.TextBox txtModuleTime;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnExecuteUnitControl_md;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton rdoUnitOperationTypeUpdate_md;
        private System.Windows.Forms.RadioButton rdoUnitOperationTypeStart_md;
        private System.Windows.Forms.RadioButton rdoUnitOperationTypeStop_md;
        private System.Windows.Forms.GroupBox grpErrarHistory;
        private System.Windows.Forms.Button btnHistoryClear;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnErrorHistory;
        private System.Windows.Forms.Label lblStatic006;
        private System.Windows.Forms.Label lblStatic001;
        private System.Windows.Forms.GroupBox grpUnit;
        private System.Windows.Forms.Button btnErrorClear;
        private System.Windows.Forms.TextBox txtError;
        private System.Windows.Forms.Label lblStatic004;
        private System.Windows.Forms.Label lblStatic002;
        private System.Windows.Forms.Label lblStatic005;
        private System.Windows.Forms.TextBox txtWork;
        private System.Windows.Forms.Label lblStatic003;
        private System.Windows.Forms.TabPage tabAccessPage;
        private System.Windows.Forms.Label lblStatic007;
        private System.Windows.Forms.TabPage tabFtpPage;
        private System.Windows.Forms.GroupBox grpFTPBuffer;
        private System.Windows.Forms.Button btnFTPBufferClear;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblStatic008;
        private System.Windows.Forms.TabPage tabMailPage;
        private System.Windows.Forms.GroupBox grpMailBuffer;
        private System.Windows.Forms.Button btnMailBufferClear;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblStatic012;
        private System.Windows.Forms.TextBox txtMailErrarCode;
        private System.Windows.Forms.Label lblStatic009;
        private System.Windows.Forms.Label lblStstic011;
        private System.Windows.Forms.Label lblStatic010;
        private System.Windows.Forms.TextBox txtMailError;
        private System.Windows.Forms.TextBox txtMailOk;
        private System.Windows.Forms.TabPage tabProductInformationPage;
        private System.Windows.Forms.Label lblStatic022;
        private System.Windows.Forms.Label lblStatic020;
        private System.Windows.Forms.Label lblStatic021;
        private System.Windows.Forms.TextBox tetVersion;
        private System.Windows.Forms.TextBox tetSerialNo;
        private System.Windows.Forms.TabPage tabUnitControlPage;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label labeluserateper;
        private System.Windows.Forms.TextBox txtCFUserate;
        private System.Windows.Forms.Label labelcfuserate;
        private System.Windows.Forms.Label lblStatic016;
        private System.Windows.Forms.Label labelfreeKB;
        private System.Windows.Forms.Label labeltotalKB;
        private System.Windows.Forms.TextBox txtCFAccess;
        private System.Windows.Forms.TextBox txtCFFreeSpace;
        private System.Windows.Forms.TextBox txtCFMaxSize;
        private System.Windows.Forms.Label labelcffree;
        private System.Windows.Forms.Label labcfTotal;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lalStatic013;
        private System.Windows.Forms.GroupBox grpUnitControl;
        private System.Windows.Forms.Label lblStaatic014;
        private System.Windows.Forms.Button btnExecuteUnitControl;
        private System.Windows.Forms.RadioButton rdoUnitOperationTypeErrorClear;
        private System.Windows.Forms.RadioButton rdoUnitOperationTypeUpdate;
        private System.Windows.Forms.RadioButton rdoUnitOperationTypeStart;
        private System.Windows.Forms.RadioButton rdoUnitOperationTypeStop;
        private System.Windows.Forms.GroupBox grpCFFormat;
        private System.Windows.Forms.Label lblStatic017;
        private System.Windows.Forms.Button btnExecuteCFFormat;
        private System.Windows.Forms.CheckBox chkFormat;
        private System.Windows.Forms.GroupBox grpCFControl;
        private System.Windows.Forms.Label lblStatic015;
        private System.Windows.Forms.Button btnExecuteCFAccess;
        private System.Windows.Forms.RadioButton rdoAccessTypeStop;
        private System.Windows.Forms.RadioButton btnAccessTypeStart;
        private System.Windows.Forms.TabPage tabLoggingPage;
        private System.Windows.Forms.Label lblStatic018;
        private System.Windows.Forms.GroupBox grploggingControl;
        private System.Windows.Forms.Button btnExecuteLoggingControl;
        private System.Windows.Forms.RadioButton rdoLoggingOperationTypeFile;
        private System.Windows.Forms.RadioButton rdoLoggingOperationTypeTrigger;
        private System.Windows.Forms.RadioButton rdoLoggingOperationTypeStart;
        private System.Windows.Forms.RadioButton rdoLoggingOperationTypeStop;
        private System.Windows.Forms.TabPage tabEventPage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnExecuteEventControl;
        private System.Windows.Forms.RadioButton rdoEventOperationTypeFile;
        private System.Windows.Forms.RadioButton rdoEventOperationTypeStart;
        private System.Windows.Forms.RadioButton rdoEventOperationTypeStop;
        private System.Windows.Forms.TabPage tabReportPage;
        private System.Windows.Forms.Label lblStatic019;
        private System.Windows.Forms.GroupBox grpReport;
        private System.Windows.Forms.Button btnExecuteReportControl;
        private System.Windows.Forms.RadioButton rdoReportOperationTypeOneshot;
        private System.Windows.Forms.RadioButton rdoReportOperationTypeFile;
        private System.Windows.Forms.RadioButton rdoReportOperationTypeTrigger;
        private System.Windows.Forms.RadioButton rdoReportOperationTypeStart;
        private System.Windows.Forms.RadioButton rdoReportOperationTypeStop;
        private System.Windows.Forms.TabPage tabPingPage;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnExecution;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TabPage tabExEventPage;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblCommNow;
        private System.Windows.Forms.Label lblOperationMode;
        private System.Windows.Forms.SaveFileDialog saveFileDialogReport;
        private System.Windows.Forms.Timer timerUpdate;
        private System.Windows.Forms.SaveFileDialog saveFileDialogEvent;
        private System.Windows.Forms.SaveFileDialog saveFileDialogEventBin;
        private System.ComponentModel.BackgroundWorker unitControlWorker;
        private System.ComponentModel.BackgroundWorker loggingControlWorker;
        private System.ComponentModel.BackgroundWorker eventControlWorker;
        private System.ComponentModel.BackgroundWorker reportControlWorker;
        private System.Timers.Timer timStatusDisplayUpdate;
        private System.ComponentModel.BackgroundWorker ConnectWorker;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid grdErrorHistory;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid grdErrorInformation;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid grdAccess;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid grdFTPbuffer;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid grdFtp;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid grdMailBuffer;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid grdLogging;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid grdEvent;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid grdReport;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox txtCnt;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid grdPngTstRst;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid c1FlexGrid3;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox txtSendCnt;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox txtTimeout;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox txtTargetUnit;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid c1FlexGrid2;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid grdExEvent;
    }
}
