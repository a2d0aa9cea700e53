namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    partial class ExDeviceDataListForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExDeviceDataListForm));
            this.btnClose = new System.Windows.Forms.Button();
            this.txtDeviceDataPoint = new System.Windows.Forms.Label();
            this.lblDeviceDataList = new System.Windows.Forms.Label();
            this.grdDeviceDataList = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.txtDeviceDataGroups = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdDeviceDataList)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // txtDeviceDataPoint
            // 
            resources.ApplyResources(this.txtDeviceDataPoint, "txtDeviceDataPoint");
            this.txtDeviceDataPoint.Name = "txtDeviceDataPoint";
            // 
            // lblDeviceDataList
            // 
            resources.ApplyResources(this.lblDeviceDataList, "lblDeviceDataList");
            this.lblDeviceDataList.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblDeviceDataList.Name = "lblDeviceDataList";
            // 
            // grdDeviceDataList
            // 
            this.grdDeviceDataList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdDeviceDataList.AllowEditing = false;
            this.grdDeviceDataList.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdDeviceDataList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.grdDeviceDataList, "grdDeviceDataList");
            this.grdDeviceDataList.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.grdDeviceDataList.ExtendLastCol = true;
            this.grdDeviceDataList.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdDeviceDataList.ItemName = null;
            this.grdDeviceDataList.Name = "grdDeviceDataList";
            this.grdDeviceDataList.Rows.Count = 514;
            this.grdDeviceDataList.Rows.DefaultSize = 16;
            this.grdDeviceDataList.Rows.Fixed = 2;
            this.grdDeviceDataList.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdDeviceDataList.SelectedCols")));
            this.grdDeviceDataList.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdDeviceDataList.SelectedRows")));
            this.grdDeviceDataList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdDeviceDataList.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
            this.grdDeviceDataList.StyleInfo = resources.GetString("grdDeviceDataList.StyleInfo");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "GlobalLabel.ico");
            // 
            // txtDeviceDataGroups
            // 
            resources.ApplyResources(this.txtDeviceDataGroups, "txtDeviceDataGroups");
            this.txtDeviceDataGroups.Name = "txtDeviceDataGroups";
            // 
            // ExDeviceDataListForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.txtDeviceDataGroups);
            this.Controls.Add(this.lblDeviceDataList);
            this.Controls.Add(this.txtDeviceDataPoint);
            this.Controls.Add(this.grdDeviceDataList);
            this.Controls.Add(this.btnClose);
            this.DialogCancelButton = this.btnClose;
            this.MinimizeBox = false;
            this.Name = "ExDeviceDataListForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.ExDeviceDataListForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExDeviceDataListForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.grdDeviceDataList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid grdDeviceDataList;
        private System.Windows.Forms.Label txtDeviceDataPoint;
        private System.Windows.Forms.Label lblDeviceDataList;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label txtDeviceDataGroups;
    }
}
