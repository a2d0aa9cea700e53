namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    partial class ExEventConditionForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExEventConditionForm));
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuCopySetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuPasteSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuClear = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.eventNameGroupBox = new System.Windows.Forms.GroupBox();
            this.eventNameTextBox = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomTextBox();
            this.eventNameNoteLabel = new System.Windows.Forms.Label();
            this.eventNameLabel = new System.Windows.Forms.Label();
            this.condition1GroupBox = new System.Windows.Forms.GroupBox();
            this.triggerValue1TextBox = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomExEventDeviceValueTextBox();
            this.comment1TextBox = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomTextBox();
            this.comment1Label = new System.Windows.Forms.Label();
            this.condition1ComboBox = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox(this.components);
            this.condition1Label = new System.Windows.Forms.Label();
            this.triggerValue1ComboBox = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox(this.components);
            this.triggerValue1Label = new System.Windows.Forms.Label();
            this.deviceHead1Label = new System.Windows.Forms.Label();
            this.dataType1ComboBox = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox(this.components);
            this.deviceHead1TextBox = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomDeviceDataTextBox();
            this.deviceLast1TextBox = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.condition1NoteLabel = new System.Windows.Forms.Label();
            this.device1Label = new System.Windows.Forms.Label();
            this.deviceLast1Label = new System.Windows.Forms.Label();
            this.dataType1Label = new System.Windows.Forms.Label();
            this.condition2GroupBox = new System.Windows.Forms.GroupBox();
            this.triggerValue2TextBox = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomExEventDeviceValueTextBox();
            this.comment2TextBox = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomTextBox();
            this.comment2Label = new System.Windows.Forms.Label();
            this.condition2ComboBox = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox(this.components);
            this.condition2Label = new System.Windows.Forms.Label();
            this.triggerValue2ComboBox = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox(this.components);
            this.triggerValue2Label = new System.Windows.Forms.Label();
            this.deviceHead2Label = new System.Windows.Forms.Label();
            this.dataType2ComboBox = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox(this.components);
            this.deviceHead2TextBox = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomDeviceDataTextBox();
            this.deviceLast2TextBox = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.condition2NoteLabel = new System.Windows.Forms.Label();
            this.device2Label = new System.Windows.Forms.Label();
            this.deviceLast2Label = new System.Windows.Forms.Label();
            this.dataType2Label = new System.Windows.Forms.Label();
            this.currentValueGroupBox = new System.Windows.Forms.GroupBox();
            this.currentValueGrid = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.deleteButton = new System.Windows.Forms.Button();
            this.downButton = new System.Windows.Forms.Button();
            this.upButton = new System.Windows.Forms.Button();
            this.currentValueNoteLabel = new System.Windows.Forms.Label();
            this.contextMenuStrip.SuspendLayout();
            this.eventNameGroupBox.SuspendLayout();
            this.condition1GroupBox.SuspendLayout();
            this.condition2GroupBox.SuspendLayout();
            this.currentValueGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.currentValueGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuCopySetting,
            this.contextMenuPasteSetting,
            this.toolStripSeparator,
            this.contextMenuClear,
            this.contextMenuDelete});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // contextMenuCopySetting
            // 
            resources.ApplyResources(this.contextMenuCopySetting, "contextMenuCopySetting");
            this.contextMenuCopySetting.Name = "contextMenuCopySetting";
            this.contextMenuCopySetting.Click += new System.EventHandler(this.contextMenuCopySetting_Click);
            // 
            // contextMenuPasteSetting
            // 
            resources.ApplyResources(this.contextMenuPasteSetting, "contextMenuPasteSetting");
            this.contextMenuPasteSetting.Name = "contextMenuPasteSetting";
            this.contextMenuPasteSetting.Click += new System.EventHandler(this.contextMenuPasteSetting_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
            // 
            // contextMenuClear
            // 
            this.contextMenuClear.Name = "contextMenuClear";
            resources.ApplyResources(this.contextMenuClear, "contextMenuClear");
            this.contextMenuClear.Click += new System.EventHandler(this.contextMenuClear_Click);
            // 
            // contextMenuDelete
            // 
            this.contextMenuDelete.Name = "contextMenuDelete";
            resources.ApplyResources(this.contextMenuDelete, "contextMenuDelete");
            this.contextMenuDelete.Click += new System.EventHandler(this.contextMenuDelete_Click);
            // 
            // eventNameGroupBox
            // 
            this.eventNameGroupBox.Controls.Add(this.eventNameTextBox);
            this.eventNameGroupBox.Controls.Add(this.eventNameNoteLabel);
            this.eventNameGroupBox.Controls.Add(this.eventNameLabel);
            resources.ApplyResources(this.eventNameGroupBox, "eventNameGroupBox");
            this.eventNameGroupBox.Name = "eventNameGroupBox";
            this.eventNameGroupBox.TabStop = false;
            // 
            // eventNameTextBox
            // 
            resources.ApplyResources(this.eventNameTextBox, "eventNameTextBox");
            this.eventNameTextBox.IsRequired = false;
            this.eventNameTextBox.ItemName = Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.eventNameTextBox.Name = "eventNameTextBox";
            this.eventNameTextBox.StringValue = "";
            this.eventNameTextBox.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // eventNameNoteLabel
            // 
            resources.ApplyResources(this.eventNameNoteLabel, "eventNameNoteLabel");
            this.eventNameNoteLabel.ForeColor = System.Drawing.Color.CadetBlue;
            this.eventNameNoteLabel.Name = "eventNameNoteLabel";
            // 
            // eventNameLabel
            // 
            resources.ApplyResources(this.eventNameLabel, "eventNameLabel");
            this.eventNameLabel.Name = "eventNameLabel";
            // 
            // condition1GroupBox
            // 
            this.condition1GroupBox.Controls.Add(this.triggerValue1TextBox);
            this.condition1GroupBox.Controls.Add(this.comment1TextBox);
            this.condition1GroupBox.Controls.Add(this.comment1Label);
            this.condition1GroupBox.Controls.Add(this.condition1ComboBox);
            this.condition1GroupBox.Controls.Add(this.condition1Label);
            this.condition1GroupBox.Controls.Add(this.triggerValue1ComboBox);
            this.condition1GroupBox.Controls.Add(this.triggerValue1Label);
            this.condition1GroupBox.Controls.Add(this.deviceHead1Label);
            this.condition1GroupBox.Controls.Add(this.dataType1ComboBox);
            this.condition1GroupBox.Controls.Add(this.deviceHead1TextBox);
            this.condition1GroupBox.Controls.Add(this.deviceLast1TextBox);
            this.condition1GroupBox.Controls.Add(this.condition1NoteLabel);
            this.condition1GroupBox.Controls.Add(this.device1Label);
            this.condition1GroupBox.Controls.Add(this.deviceLast1Label);
            this.condition1GroupBox.Controls.Add(this.dataType1Label);
            resources.ApplyResources(this.condition1GroupBox, "condition1GroupBox");
            this.condition1GroupBox.Name = "condition1GroupBox";
            this.condition1GroupBox.TabStop = false;
            // 
            // triggerValue1TextBox
            // 
            resources.ApplyResources(this.triggerValue1TextBox, "triggerValue1TextBox");
            this.triggerValue1TextBox.IntValue = 0;
            this.triggerValue1TextBox.IsRequired = true;
            this.triggerValue1TextBox.ItemName = Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.triggerValue1TextBox.Max = 999999;
            this.triggerValue1TextBox.Min = -99999;
            this.triggerValue1TextBox.Name = "triggerValue1TextBox";
            this.triggerValue1TextBox.StringValue = "";
            this.triggerValue1TextBox.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // comment1TextBox
            // 
            resources.ApplyResources(this.comment1TextBox, "comment1TextBox");
            this.comment1TextBox.IsRequired = true;
            this.comment1TextBox.ItemName = Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.comment1TextBox.Name = "comment1TextBox";
            this.comment1TextBox.StringValue = "";
            this.comment1TextBox.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // comment1Label
            // 
            resources.ApplyResources(this.comment1Label, "comment1Label");
            this.comment1Label.Name = "comment1Label";
            // 
            // condition1ComboBox
            // 
            this.condition1ComboBox.BackColor = System.Drawing.SystemColors.Window;
            this.condition1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.condition1ComboBox, "condition1ComboBox");
            this.condition1ComboBox.FormattingEnabled = true;
            this.condition1ComboBox.IntValue = 0;
            this.condition1ComboBox.ItemName = Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.condition1ComboBox.Name = "condition1ComboBox";
            this.condition1ComboBox.ReadOnly = false;
            this.condition1ComboBox.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // condition1Label
            // 
            resources.ApplyResources(this.condition1Label, "condition1Label");
            this.condition1Label.ForeColor = System.Drawing.Color.Black;
            this.condition1Label.Name = "condition1Label";
            // 
            // triggerValue1ComboBox
            // 
            this.triggerValue1ComboBox.BackColor = System.Drawing.SystemColors.Window;
            this.triggerValue1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.triggerValue1ComboBox, "triggerValue1ComboBox");
            this.triggerValue1ComboBox.FormattingEnabled = true;
            this.triggerValue1ComboBox.IntValue = 0;
            this.triggerValue1ComboBox.ItemName = Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.triggerValue1ComboBox.Name = "triggerValue1ComboBox";
            this.triggerValue1ComboBox.ReadOnly = false;
            this.triggerValue1ComboBox.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // triggerValue1Label
            // 
            resources.ApplyResources(this.triggerValue1Label, "triggerValue1Label");
            this.triggerValue1Label.Name = "triggerValue1Label";
            // 
            // deviceHead1Label
            // 
            resources.ApplyResources(this.deviceHead1Label, "deviceHead1Label");
            this.deviceHead1Label.ForeColor = System.Drawing.Color.Black;
            this.deviceHead1Label.Name = "deviceHead1Label";
            // 
            // dataType1ComboBox
            // 
            this.dataType1ComboBox.BackColor = System.Drawing.SystemColors.Window;
            this.dataType1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.dataType1ComboBox, "dataType1ComboBox");
            this.dataType1ComboBox.FormattingEnabled = true;
            this.dataType1ComboBox.IntValue = 0;
            this.dataType1ComboBox.ItemName = Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.dataType1ComboBox.Name = "dataType1ComboBox";
            this.dataType1ComboBox.ReadOnly = false;
            this.dataType1ComboBox.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // deviceHead1TextBox
            // 
            resources.ApplyResources(this.deviceHead1TextBox, "deviceHead1TextBox");
            this.deviceHead1TextBox.IsRequired = false;
            this.deviceHead1TextBox.ItemName = Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.deviceHead1TextBox.Name = "deviceHead1TextBox";
            this.deviceHead1TextBox.StringValue = "";
            this.deviceHead1TextBox.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // deviceLast1TextBox
            // 
            resources.ApplyResources(this.deviceLast1TextBox, "deviceLast1TextBox");
            this.deviceLast1TextBox.IsRequired = false;
            this.deviceLast1TextBox.ItemName = Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.deviceLast1TextBox.Name = "deviceLast1TextBox";
            this.deviceLast1TextBox.ReadOnly = true;
            this.deviceLast1TextBox.StringValue = "";
            this.deviceLast1TextBox.TabStop = false;
            // 
            // condition1NoteLabel
            // 
            resources.ApplyResources(this.condition1NoteLabel, "condition1NoteLabel");
            this.condition1NoteLabel.ForeColor = System.Drawing.Color.CadetBlue;
            this.condition1NoteLabel.Name = "condition1NoteLabel";
            // 
            // device1Label
            // 
            resources.ApplyResources(this.device1Label, "device1Label");
            this.device1Label.ForeColor = System.Drawing.Color.Black;
            this.device1Label.Name = "device1Label";
            // 
            // deviceLast1Label
            // 
            resources.ApplyResources(this.deviceLast1Label, "deviceLast1Label");
            this.deviceLast1Label.ForeColor = System.Drawing.Color.Black;
            this.deviceLast1Label.Name = "deviceLast1Label";
            // 
            // dataType1Label
            // 
            resources.ApplyResources(this.dataType1Label, "dataType1Label");
            this.dataType1Label.ForeColor = System.Drawing.Color.Black;
            this.dataType1Label.Name = "dataType1Label";
            // 
            // condition2GroupBox
            // 
            this.condition2GroupBox.Controls.Add(this.triggerValue2TextBox);
            this.condition2GroupBox.Controls.Add(this.comment2TextBox);
            this.condition2GroupBox.Controls.Add(this.comment2Label);
            this.condition2GroupBox.Controls.Add(this.condition2ComboBox);
            this.condition2GroupBox.Controls.Add(this.condition2Label);
            this.condition2GroupBox.Controls.Add(this.triggerValue2ComboBox);
            this.condition2GroupBox.Controls.Add(this.triggerValue2Label);
            this.condition2GroupBox.Controls.Add(this.deviceHead2Label);
            this.condition2GroupBox.Controls.Add(this.dataType2ComboBox);
            this.condition2GroupBox.Controls.Add(this.deviceHead2TextBox);
            this.condition2GroupBox.Controls.Add(this.deviceLast2TextBox);
            this.condition2GroupBox.Controls.Add(this.condition2NoteLabel);
            this.condition2GroupBox.Controls.Add(this.device2Label);
            this.condition2GroupBox.Controls.Add(this.deviceLast2Label);
            this.condition2GroupBox.Controls.Add(this.dataType2Label);
            resources.ApplyResources(this.condition2GroupBox, "condition2GroupBox");
            this.condition2GroupBox.Name = "condition2GroupBox";
            this.condition2GroupBox.TabStop = false;
            // 
            // triggerValue2TextBox
            // 
            resources.ApplyResources(this.triggerValue2TextBox, "triggerValue2TextBox");
            this.triggerValue2TextBox.IntValue = 0;
            this.triggerValue2TextBox.IsRequired = true;
            this.triggerValue2TextBox.ItemName = Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.triggerValue2TextBox.Max = 999999;
            this.triggerValue2TextBox.Min = -99999;
            this.triggerValue2TextBox.Name = "triggerValue2TextBox";
            this.triggerValue2TextBox.StringValue = "";
            this.triggerValue2TextBox.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // comment2TextBox
            // 
            resources.ApplyResources(this.comment2TextBox, "comment2TextBox");
            this.comment2TextBox.IsRequired = true;
            this.comment2TextBox.ItemName = Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.comment2TextBox.Name = "comment2TextBox";
            this.comment2TextBox.StringValue = "";
            this.comment2TextBox.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // comment2Label
            // 
            resources.ApplyResources(this.comment2Label, "comment2Label");
            this.comment2Label.Name = "comment2Label";
            // 
            // condition2ComboBox
            // 
            this.condition2ComboBox.BackColor = System.Drawing.SystemColors.Window;
            this.condition2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.condition2ComboBox, "condition2ComboBox");
            this.condition2ComboBox.FormattingEnabled = true;
            this.condition2ComboBox.IntValue = 0;
            this.condition2ComboBox.ItemName = Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.condition2ComboBox.Name = "condition2ComboBox";
            this.condition2ComboBox.ReadOnly = false;
            this.condition2ComboBox.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // condition2Label
            // 
            resources.ApplyResources(this.condition2Label, "condition2Label");
            this.condition2Label.ForeColor = System.Drawing.Color.Black;
            this.condition2Label.Name = "condition2Label";
            // 
            // triggerValue2ComboBox
            // 
            this.triggerValue2ComboBox.BackColor = System.Drawing.SystemColors.Window;
            this.triggerValue2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.triggerValue2ComboBox, "triggerValue2ComboBox");
            this.triggerValue2ComboBox.FormattingEnabled = true;
            this.triggerValue2ComboBox.IntValue = 0;
            this.triggerValue2ComboBox.ItemName = Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.triggerValue2ComboBox.Name = "triggerValue2ComboBox";
            this.triggerValue2ComboBox.ReadOnly = false;
            this.triggerValue2ComboBox.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // triggerValue2Label
            // 
            resources.ApplyResources(this.triggerValue2Label, "triggerValue2Label");
            this.triggerValue2Label.Name = "triggerValue2Label";
            // 
            // deviceHead2Label
            // 
            resources.ApplyResources(this.deviceHead2Label, "deviceHead2Label");
            this.deviceHead2Label.ForeColor = System.Drawing.Color.Black;
            this.deviceHead2Label.Name = "deviceHead2Label";
            // 
            // dataType2ComboBox
            // 
            this.dataType2ComboBox.BackColor = System.Drawing.SystemColors.Window;
            this.dataType2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.dataType2ComboBox, "dataType2ComboBox");
            this.dataType2ComboBox.FormattingEnabled = true;
            this.dataType2ComboBox.IntValue = 0;
            this.dataType2ComboBox.ItemName = Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.dataType2ComboBox.Name = "dataType2ComboBox";
            this.dataType2ComboBox.ReadOnly = false;
            this.dataType2ComboBox.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // deviceHead2TextBox
            // 
            resources.ApplyResources(this.deviceHead2TextBox, "deviceHead2TextBox");
            this.deviceHead2TextBox.IsRequired = false;
            this.deviceHead2TextBox.ItemName = Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.deviceHead2TextBox.Name = "deviceHead2TextBox";
            this.deviceHead2TextBox.StringValue = "";
            this.deviceHead2TextBox.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // deviceLast2TextBox
            // 
            resources.ApplyResources(this.deviceLast2TextBox, "deviceLast2TextBox");
            this.deviceLast2TextBox.IsRequired = false;
            this.deviceLast2TextBox.ItemName = Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.deviceLast2TextBox.Name = "deviceLast2TextBox";
            this.deviceLast2TextBox.ReadOnly = true;
            this.deviceLast2TextBox.StringValue = "";
            this.deviceLast2TextBox.TabStop = false;
            // 
            // condition2NoteLabel
            // 
            resources.ApplyResources(this.condition2NoteLabel, "condition2NoteLabel");
            this.condition2NoteLabel.ForeColor = System.Drawing.Color.CadetBlue;
            this.condition2NoteLabel.Name = "condition2NoteLabel";
            // 
            // device2Label
            // 
            resources.ApplyResources(this.device2Label, "device2Label");
            this.device2Label.ForeColor = System.Drawing.Color.Black;
            this.device2Label.Name = "device2Label";
            // 
            // deviceLast2Label
            // 
            resources.ApplyResources(this.deviceLast2Label, "deviceLast2Label");
            this.deviceLast2Label.ForeColor = System.Drawing.Color.Black;
            this.deviceLast2Label.Name = "deviceLast2Label";
            // 
            // dataType2Label
            // 
            resources.ApplyResources(this.dataType2Label, "dataType2Label");
            this.dataType2Label.ForeColor = System.Drawing.Color.Black;
            this.dataType2Label.Name = "dataType2Label";
            // 
            // currentValueGroupBox
            // 
            this.currentValueGroupBox.Controls.Add(this.currentValueGrid);
            this.currentValueGroupBox.Controls.Add(this.deleteButton);
            this.currentValueGroupBox.Controls.Add(this.downButton);
            this.currentValueGroupBox.Controls.Add(this.upButton);
            this.currentValueGroupBox.Controls.Add(this.currentValueNoteLabel);
            resources.ApplyResources(this.currentValueGroupBox, "currentValueGroupBox");
            this.currentValueGroupBox.Name = "currentValueGroupBox";
            this.currentValueGroupBox.TabStop = false;
            // 
            // currentValueGrid
            // 
            this.currentValueGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.currentValueGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.currentValueGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.currentValueGrid, "currentValueGrid");
            this.currentValueGrid.ContextMenuStrip = this.contextMenuStrip;
            this.currentValueGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.currentValueGrid.ExtendLastCol = true;
            this.currentValueGrid.ItemName = null;
            this.currentValueGrid.Name = "currentValueGrid";
            this.currentValueGrid.Rows.Count = 12;
            this.currentValueGrid.Rows.DefaultSize = 16;
            this.currentValueGrid.Rows.Fixed = 2;
            this.currentValueGrid.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.currentValueGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.currentValueGrid.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("currentValueGrid.SelectedCols")));
            this.currentValueGrid.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("currentValueGrid.SelectedRows")));
            this.currentValueGrid.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
            this.currentValueGrid.StyleInfo = resources.GetString("currentValueGrid.StyleInfo");
            this.currentValueGrid.ChangeEdit += new System.EventHandler(this.DataChanged);
            this.currentValueGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.currentValueGrid_KeyDown);
            this.currentValueGrid.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.currentValueGrid_CellButtonClick);
            this.currentValueGrid.SelChange += new System.EventHandler(this.currentValueGrid_SelChange);
            this.currentValueGrid.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.currentValueGrid_CellChanged);
            // 
            // deleteButton
            // 
            resources.ApplyResources(this.deleteButton, "deleteButton");
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // downButton
            // 
            resources.ApplyResources(this.downButton, "downButton");
            this.downButton.Name = "downButton";
            this.downButton.UseVisualStyleBackColor = true;
            this.downButton.Click += new System.EventHandler(this.downButton_Click);
            // 
            // upButton
            // 
            resources.ApplyResources(this.upButton, "upButton");
            this.upButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.upButton.Name = "upButton";
            this.upButton.UseVisualStyleBackColor = true;
            this.upButton.Click += new System.EventHandler(this.upButton_Click);
            // 
            // currentValueNoteLabel
            // 
            resources.ApplyResources(this.currentValueNoteLabel, "currentValueNoteLabel");
            this.currentValueNoteLabel.ForeColor = System.Drawing.Color.CadetBlue;
            this.currentValueNoteLabel.Name = "currentValueNoteLabel";
            // 
            // ExEventConditionForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.condition1GroupBox);
            this.Controls.Add(this.eventNameGroupBox);
            this.Controls.Add(this.condition2GroupBox);
            this.Controls.Add(this.currentValueGroupBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.DialogAcceptButton = this.okButton;
            this.DialogCancelButton = this.cancelButton;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExEventConditionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ExEventConditionForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExEventConditionForm_FormClosing);
            this.contextMenuStrip.ResumeLayout(false);
            this.eventNameGroupBox.ResumeLayout(false);
            this.eventNameGroupBox.PerformLayout();
            this.condition1GroupBox.ResumeLayout(false);
            this.condition1GroupBox.PerformLayout();
            this.condition2GroupBox.ResumeLayout(false);
            this.condition2GroupBox.PerformLayout();
            this.currentValueGroupBox.ResumeLayout(false);
            this.currentValueGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.currentValueGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.GroupBox eventNameGroupBox;
        private System.Windows.Forms.Label eventNameNoteLabel;
        private System.Windows.Forms.Label eventNameLabel;
        private Component.CustomTextBox eventNameTextBox;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem contextMenuCopySetting;
        private System.Windows.Forms.ToolStripMenuItem contextMenuPasteSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem contextMenuDelete;
        private System.Windows.Forms.GroupBox condition1GroupBox;
        private Component.CustomComboBox condition1ComboBox;
        private System.Windows.Forms.Label condition1Label;
        private Component.CustomComboBox triggerValue1ComboBox;
        private System.Windows.Forms.Label triggerValue1Label;
        private System.Windows.Forms.Label deviceHead1Label;
        private Component.CustomDeviceDataTextBox deviceHead1TextBox;
        private Component.CustomCharTextBox deviceLast1TextBox;
        private System.Windows.Forms.Label condition1NoteLabel;
        private System.Windows.Forms.Label device1Label;
        private System.Windows.Forms.Label deviceLast1Label;
        private System.Windows.Forms.Label dataType1Label;
        private Component.CustomTextBox comment1TextBox;
        private System.Windows.Forms.Label comment1Label;
        private System.Windows.Forms.GroupBox condition2GroupBox;
        private Component.CustomTextBox comment2TextBox;
        private System.Windows.Forms.Label comment2Label;
        private Component.CustomComboBox condition2ComboBox;
        private System.Windows.Forms.Label condition2Label;
        private Component.CustomComboBox triggerValue2ComboBox;
        private System.Windows.Forms.Label triggerValue2Label;
        private System.Windows.Forms.Label deviceHead2Label;
        private Component.CustomComboBox dataType2ComboBox;
        private Component.CustomDeviceDataTextBox deviceHead2TextBox;
        private Component.CustomCharTextBox deviceLast2TextBox;
        private System.Windows.Forms.Label condition2NoteLabel;
        private System.Windows.Forms.Label device2Label;
        private System.Windows.Forms.Label deviceLast2Label;
        private System.Windows.Forms.Label dataType2Label;
        private System.Windows.Forms.GroupBox currentValueGroupBox;
        private System.Windows.Forms.Label currentValueNoteLabel;
        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.Button downButton;
        private System.Windows.Forms.Button upButton;
        private System.Windows.Forms.ToolStripMenuItem contextMenuClear;
        private Component.CustomFlexGrid currentValueGrid;
        private Component.CustomComboBox dataType1ComboBox;
        private Component.CustomExEventDeviceValueTextBox triggerValue1TextBox;
        private Component.CustomExEventDeviceValueTextBox triggerValue2TextBox;
    }
}
