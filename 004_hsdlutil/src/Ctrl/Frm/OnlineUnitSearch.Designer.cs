namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
	partial class OnlineUnitSearch
	{
		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// オンラインユニット検索用のワーカーです
		/// </summary>
		private System.ComponentModel.BackgroundWorker reCommunicationWorker;

		private System.ComponentModel.BackgroundWorker unitConfirmWorker;

		/// <summary>
		/// リソースをクリーンアップする
		/// </summary>
		/// <param name="disposing">マネージリソースを解放する場合はtrue、それ以外はfalse</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			// 親クラス
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineUnitSearch));
			this.lblStatic = new System.Windows.Forms.Label();
			this.btnUnitConfirm = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.lblHeader = new System.Windows.Forms.Label();
			this.lblTestButtonExplanation = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtLookuptime = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
			this.grdUnitList = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
			this.reCommunicationWorker = new System.ComponentModel.BackgroundWorker();
			this.unitConfirmWorker = new System.ComponentModel.BackgroundWorker();
			((System.ComponentModel.ISupportInitialize)(this.grdUnitList)).BeginInit();
			this.SuspendLayout();
			// 
			// lblStatic
			// 
			resources.ApplyResources(this.lblStatic, "lblStatic");
			this.lblStatic.Name = "lblStatic";
			// 
			// btnUnitConfirm
			// 
			resources.ApplyResources(this.btnUnitConfirm, "btnUnitConfirm");
			this.btnUnitConfirm.Name = "btnUnitConfirm";
			this.btnUnitConfirm.UseVisualStyleBackColor = true;
			this.btnUnitConfirm.Click += new System.EventHandler(this.btnUnitConfirm_Click);
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnUpdate
			// 
			resources.ApplyResources(this.btnUpdate, "btnUpdate");
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.UseVisualStyleBackColor = true;
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// lblHeader
			// 
			resources.ApplyResources(this.lblHeader, "lblHeader");
			this.lblHeader.Name = "lblHeader";
			// 
			// lblTestButtonExplanation
			// 
			resources.ApplyResources(this.lblTestButtonExplanation, "lblTestButtonExplanation");
			this.lblTestButtonExplanation.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblTestButtonExplanation.Name = "lblTestButtonExplanation";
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
			// txtLookuptime
			// 
			resources.ApplyResources(this.txtLookuptime, "txtLookuptime");
			this.txtLookuptime.IntValue = 2;
			this.txtLookuptime.IsRequired = true;
			this.txtLookuptime.ItemName = null;
			this.txtLookuptime.Max = 99;
			this.txtLookuptime.Min = 1;
			this.txtLookuptime.Name = "txtLookuptime";
			this.txtLookuptime.StringValue = "2";
			// 
			// grdUnitList
			// 
			this.grdUnitList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.grdUnitList.AllowEditing = false;
			this.grdUnitList.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
			resources.ApplyResources(this.grdUnitList, "grdUnitList");
			this.grdUnitList.ExtendLastCol = true;
			this.grdUnitList.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.grdUnitList.ItemName = null;
			this.grdUnitList.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
			this.grdUnitList.Name = "grdUnitList";
			this.grdUnitList.Rows.Count = 1;
			this.grdUnitList.Rows.DefaultSize = 16;
			this.grdUnitList.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdUnitList.SelectedCols")));
			this.grdUnitList.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdUnitList.SelectedRows")));
			this.grdUnitList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.grdUnitList.ShowSort = false;
			this.grdUnitList.StyleInfo = resources.GetString("grdUnitList.StyleInfo");
			this.grdUnitList.SelChange += new System.EventHandler(this.DataChanged);
			this.grdUnitList.DoubleClick += new System.EventHandler(this.grdUnitList_DoubleClick);
			// 
			// reCommunicationWorker
			// 
			this.reCommunicationWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.reCommunicationWorker_DoWork);
			this.reCommunicationWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.reCommunicationWorker_RunWorkerCompleted);
			// 
			// unitConfirmWorker
			// 
			this.unitConfirmWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.unitConfirmWorker_DoWork);
			this.unitConfirmWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.unitConfirmWorker_RunWorkerCompleted);
			// 
			// OnlineUnitSearch
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.txtLookuptime);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblTestButtonExplanation);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.btnUpdate);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnUnitConfirm);
			this.Controls.Add(this.grdUnitList);
			this.Controls.Add(this.lblStatic);
			this.DialogAcceptButton = this.btnOK;
			this.DialogCancelButton = this.btnCancel;
			this.MinimizeBox = false;
			this.Name = "OnlineUnitSearch";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Load += new System.EventHandler(this.OnlineUnitSearch_Load);
			this.Shown += new System.EventHandler(this.OnlineUnitSearch_Shown);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnlineUnitSearch_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnlineUnitSearch_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.grdUnitList)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Component.CustomFlexGrid grdUnitList;
		private System.Windows.Forms.Label lblStatic;
		private System.Windows.Forms.Button btnUnitConfirm;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.Label lblTestButtonExplanation;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private Component.CustomIntegerTextBox txtLookuptime;
	}
}
