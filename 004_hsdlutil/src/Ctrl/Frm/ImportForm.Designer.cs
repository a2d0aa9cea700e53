namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;

    /// <summary>
    /// 取込み画面です。
    /// </summary>
    public partial class ImportForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region フォームデザイナで生成されたコード
        /// <summary>
        /// フォーム・デザイナで生成されたコードをおこないます。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportForm));
            this.label3 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtNoteOverWrite = new System.Windows.Forms.TextBox();
            this.txtNoteAdd = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.grdSrc = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.btnImpCancel = new System.Windows.Forms.Button();
            this.grdDst = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.btnImpReserve = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.grdSrc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDst)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // btnImport
            // 
            this.btnImport.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnImport, "btnImport");
            this.btnImport.Name = "btnImport";
            this.btnImport.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // txtNoteOverWrite
            // 
            this.txtNoteOverWrite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(204)))), ((int)(((byte)(255))))) ;
            resources.ApplyResources(this.txtNoteOverWrite, "txtNoteOverWrite");
            this.txtNoteOverWrite.Name = "txtNoteOverWrite";
            this.txtNoteOverWrite.ReadOnly = true;
            this.txtNoteOverWrite.TabStop = false;
            // 
            // txtNoteAdd
            // 
            this.txtNoteAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(255)))), ((int)(((byte)(204))))) ;
            resources.ApplyResources(this.txtNoteAdd, "txtNoteAdd");
            this.txtNoteAdd.Name = "txtNoteAdd";
            this.txtNoteAdd.ReadOnly = true;
            this.txtNoteAdd.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtPath
            // 
            resources.ApplyResources(this.txtPath, "txtPath");
            this.txtPath.Name = "txtPath";
            this.txtPath.ReadOnly = true;
            this.txtPath.TabStop = false;
            // 
            // grdSrc
            // 
            this.grdSrc.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdSrc.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdSrc.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdSrc.AutoResize = false;
            this.grdSrc.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.grdSrc, "grdSrc");
            this.grdSrc.ExtendLastCol = true;
            this.grdSrc.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.grdSrc.ItemName = null;
            this.grdSrc.Name = "grdSrc";
            this.grdSrc.Rows.Count = 1;
            this.grdSrc.Rows.DefaultSize = 17;
            this.grdSrc.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdSrc.SelectedCols")));
            this.grdSrc.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdSrc.SelectedRows")));
            this.grdSrc.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdSrc.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Never;
            this.grdSrc.StyleInfo = resources.GetString("grdSrc.StyleInfo");
            this.grdSrc.Tree.Column = 1;
            this.grdSrc.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdSrc_AfterEdit);
            this.grdSrc.AfterScroll += new C1.Win.C1FlexGrid.RangeEventHandler(this.grdSrc_AfterScroll);
            this.grdSrc.AfterCollapse += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdSrc_AfterCollapse);
            this.grdSrc.MouseEnter += new System.EventHandler(this.grdSrc_MouseEnter);
            // 
            // btnImpCancel
            // 
            resources.ApplyResources(this.btnImpCancel, "btnImpCancel");
            this.btnImpCancel.Name = "btnImpCancel";
            this.btnImpCancel.UseVisualStyleBackColor = true;
            this.btnImpCancel.Click += new System.EventHandler(this.btnImpCancel_Click);
            // 
            // grdDst
            // 
            this.grdDst.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdDst.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdDst.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdDst.AutoResize = false;
            this.grdDst.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.grdDst, "grdDst");
            this.grdDst.ExtendLastCol = true;
            this.grdDst.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.grdDst.ItemName = null;
            this.grdDst.Name = "grdDst";
            this.grdDst.Rows.Count = 1;
            this.grdDst.Rows.DefaultSize = 17;
            this.grdDst.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdDst.SelectedCols")));
            this.grdDst.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdDst.SelectedRows")));
            this.grdDst.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdDst.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Never;
            this.grdDst.StyleInfo = resources.GetString("grdDst.StyleInfo");
            this.grdDst.Tree.Column = 1;
            this.grdDst.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdDst_AfterEdit);
            this.grdDst.AfterScroll += new C1.Win.C1FlexGrid.RangeEventHandler(this.grdDst_AfterScroll);
            this.grdDst.AfterCollapse += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdDst_AfterCollapse);
            this.grdDst.MouseEnter += new System.EventHandler(this.grdDst_MouseEnter);
            // 
            // btnImpReserve
            // 
            resources.ApplyResources(this.btnImpReserve, "btnImpReserve");
            this.btnImpReserve.Name = "btnImpReserve";
            this.btnImpReserve.UseVisualStyleBackColor = true;
            this.btnImpReserve.Click += new System.EventHandler(this.btnImpReserve_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtNoteAdd);
            this.groupBox1.Controls.Add(this.txtNoteOverWrite);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // ImportForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.grdSrc);
            this.Controls.Add(this.btnImpCancel);
            this.Controls.Add(this.grdDst);
            this.Controls.Add(this.btnImpReserve);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupBox1);
            this.DialogAcceptButton = this.btnImport;
            this.DialogCancelButton = this.btnCancel;
            this.MinimizeBox = false;
            this.Name = "ImportForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.CsvFileImportForm_Load);
            this.SizeChanged += new System.EventHandler(this.ImportForm_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CsvFileImportForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.grdSrc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDst)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Label label3;
        private TextBox textBox1;
        private Label label4;
        private Button btnImport;
        private Button btnCancel;
        private TextBox txtNoteOverWrite;
        private TextBox txtNoteAdd;
        private Label label6;
        private TextBox txtPath;
        private CustomFlexGrid grdSrc;
        private Button btnImpCancel;
        private CustomFlexGrid grdDst;
        private Button btnImpReserve;
        private Label label1;
        private Label label2;
        private GroupBox groupBox1;
    }
}
