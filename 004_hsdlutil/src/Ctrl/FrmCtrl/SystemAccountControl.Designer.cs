using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl {
    /// <summary>
    /// システムアカウント項目制御クラス
    /// </summary>
    public partial class SystemAccountControl : FormControl {
        /// <summary>
        /// エラー出力するクラスコード
        /// </summary>
        private const UInt16 CLASS_CODE = 0x408;

        #region ---------- <デザイナ管理コード> ----------

        /// <summary>
        /// コンポーネントの破棄
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false</param>
        protected override void Dispose(Boolean disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemAccountControl));
            lblSystemAccountTitle = new System.Windows.Forms.Label();
            contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
            contextMenuCopySetting = new System.Windows.Forms.ToolStripMenuItem();
            contextMenuPasteSetting = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            contextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            chkAccountAuthentication = new CustomCheckBox(components);
            btnDelete = new System.Windows.Forms.Button();
            btnDown = new System.Windows.Forms.Button();
            btnEdit = new System.Windows.Forms.Button();
            btnUp = new System.Windows.Forms.Button();
            grdAccountSetting = new CustomFlexGrid(components);
            lblAccountAuthentication = new System.Windows.Forms.Label();
            contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(grdAccountSetting)).BeginInit();
            SuspendLayout();
            // 
            // lblSystemAccountTitle
            // 
            resources.ApplyResources(lblSystemAccountTitle, "lblSystemAccountTitle");
            lblSystemAccountTitle.Name = "lblSystemAccountTitle";
            // 
            // contextMenuStrip
            // 
            contextMenuStrip.Items.AddRange(new ToolStripItem[] { contextMenuCopySetting, contextMenuPasteSetting, toolStripSeparator, contextMenuDelete });
            contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(contextMenuStrip, "contextMenuStrip");
            contextMenuStrip.Opening += contextMenuStrip_Opening;
            // 
            // contextMenuCopySetting
            // 
            resources.ApplyResources(contextMenuCopySetting, "contextMenuCopySetting");
            contextMenuCopySetting.Name = "contextMenuCopySetting";
            contextMenuCopySetting.Click += contextMenuCopySetting_Click;
            // 
            // contextMenuPasteSetting
            // 
            resources.ApplyResources(contextMenuPasteSetting, "contextMenuPasteSetting");
            contextMenuPasteSetting.Name = "contextMenuPasteSetting";
            contextMenuPasteSetting.Click += contextMenuPasteSetting_Click;
            // 
            // toolStripSeparator
            // 
            toolStripSeparator.Name = "toolStripSeparator";
            resources.ApplyResources(toolStripSeparator, "toolStripSeparator");
            // 
            // contextMenuDelete
            // 
            contextMenuDelete.Name = "contextMenuDelete";
            resources.ApplyResources(contextMenuDelete, "contextMenuDelete");
            contextMenuDelete.Click += contextMenuDelete_Click;
            // 
            // chkAccountAuthentication
            // 
            resources.ApplyResources(chkAccountAuthentication, "chkAccountAuthentication");
            chkAccountAuthentication.BoolValue = false;
            chkAccountAuthentication.Name = "chkAccountAuthentication";
            chkAccountAuthentication.UseVisualStyleBackColor = true;
            chkAccountAuthentication.CheckedChanged += DataChanged;
            // 
            // btnDelete
            // 
            resources.ApplyResources(btnDelete, "btnDelete");
            btnDelete.Name = "btnDelete";
            btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Click += btnDelete_Click;
            // 
            // btnDown
            // 
            resources.ApplyResources(btnDown, "btnDown");
            btnDown.Name = "btnDown";
            btnDown.UseVisualStyleBackColor = true;
            btnDown.Click += btnDown_Click;
            // 
            // btnEdit
            // 
            resources.ApplyResources(btnEdit, "btnEdit");
            btnEdit.Name = "btnEdit";
            btnEdit.UseVisualStyleBackColor = true;
            btnEdit.Click += btnEdit_Click;
            // 
            // btnUp
            // 
            btnUp.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(btnUp, "btnUp");
            btnUp.Name = "btnUp";
            btnUp.UseVisualStyleBackColor = true;
            btnUp.Click += btnUp_Click;
            // 
            // grdAccountSetting
            // 
            grdAccountSetting.AllowDragging = AllowDraggingEnum.None;
            grdAccountSetting.AllowEditing = false;
            grdAccountSetting.AllowMerging = AllowMergingEnum.Custom;
            grdAccountSetting.AllowSorting = AllowSortingEnum.None;
            grdAccountSetting.BackColor = System.Drawing.Color.AliceBlue;
            resources.ApplyResources(grdAccountSetting, "grdAccountSetting");
            grdAccountSetting.ContextMenuStrip = contextMenuStrip;
            grdAccountSetting.ExtendLastCol = true;
            grdAccountSetting.FocusRect = FocusRectEnum.None;
            grdAccountSetting.ItemName = Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            grdAccountSetting.Name = "grdAccountSetting";
            grdAccountSetting.Rows.Count = 17;
            grdAccountSetting.Rows.DefaultSize = 16;
            grdAccountSetting.ScrollBars = ScrollBars.None;
            grdAccountSetting.SelectedCols = (List<int>)resources.GetObject("grdAccountSetting.SelectedCols");
            grdAccountSetting.SelectedRows = (List<int>)resources.GetObject("grdAccountSetting.SelectedRows");
            grdAccountSetting.SelectionMode = SelectionModeEnum.ListBox;
            grdAccountSetting.ShowSort = false;
            grdAccountSetting.StyleInfo = resources.GetString("grdAccountSetting.StyleInfo");
            grdAccountSetting.KeyDown += grdAccountSetting_KeyDown;
            grdAccountSetting.SelChange += grdAccountSetting_SelChange;
            grdAccountSetting.DoubleClick += grdAccountSetting_DoubleClick;
            // 
            // lblAccountAuthentication
            // 
            resources.ApplyResources(lblAccountAuthentication, "lblAccountAuthentication");
            lblAccountAuthentication.ForeColor = System.Drawing.Color.CadetBlue;
            lblAccountAuthentication.Name = "lblAccountAuthentication";
            // 
            // SystemAccountControl
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(lblAccountAuthentication);
            Controls.Add(btnDelete);
            Controls.Add(btnDown);
            Controls.Add(btnEdit);
            Controls.Add(btnUp);
            Controls.Add(grdAccountSetting);
            Controls.Add(chkAccountAuthentication);
            Controls.Add(lblSystemAccountTitle);
            resources.ApplyResources(this, "$this");
            Name = "SystemAccountControl";
            contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(grdAccountSetting)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        /// <summary>
        /// システムアカウント
        /// </summary>
        private Label lblSystemAccountTitle = null;

        /// <summary>
        /// コンポーネント
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// アカウント個々の定義グリッドのコンテキストメニュー
        /// </summary>
        private ContextMenuStrip contextMenuStrip = null;

        /// <summary>
        /// コンテキストメニューの「設定のコピー」
        /// </summary>
        private ToolStripMenuItem contextMenuCopySetting = null;

        /// <summary>
        /// コンテキストメニューの[設定の貼り付け]
        /// </summary>
        private ToolStripMenuItem contextMenuPasteSetting = null;

        /// <summary>
        /// コンテキストメニューのセパレーター
        /// </summary>
        private ToolStripSeparator toolStripSeparator = null;

        /// <summary>
        /// コンテキストメニューの[削除]
        /// </summary>
        private ToolStripMenuItem contextMenuDelete = null;

        /// <summary>
        /// アカウント認証を行う
        /// </summary>
        private CustomCheckBox chkAccountAuthentication = null;

        /// <summary>
        /// 削除ボタン
        /// </summary>
        private Button btnDelete = null;

        /// <summary>
        /// 下へボタン
        /// </summary>
        private Button btnDown = null;

        /// <summary>
        /// 編集ボタン
        /// </summary>
        private Button btnEdit = null;

        /// <summary>
        /// 上へボタン
        /// </summary>
        private Button btnUp = null;

        /// <summary>
        /// アカウント個々の定義
        /// </summary>
        private CustomFlexGrid grdAccountSetting = null;

        /// <summary>
        /// アカウント認証グループの色
        /// </summary>
        private Label lblAccountAuthentication = null;
        #endregion
    }
}
