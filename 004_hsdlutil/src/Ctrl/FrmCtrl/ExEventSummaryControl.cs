using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl
{
    /// <summary>
    /// 拡張イベント設定一覧（EventSummaryControlと同じ作り、拡張イベント設定は1件）
    /// </summary>
    public class ExEventSummaryControl : FormControl
    {
        private const ushort CLASS_CODE = 1035;

        private CustomFlexGrid grdExEventSummary;
        private Button btnEdit;
        private Button btnDelete;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExEventSummaryControl));
            this.grdExEventSummary = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // grdExEventSummary
            // 
            this.grdExEventSummary.AllowEditing = false;
            resources.ApplyResources(this.grdExEventSummary, "grdExEventSummary");
            this.grdExEventSummary.ExtendLastCol = true;
            this.grdExEventSummary.ItemName = Resources.ExEventSummaryControlGrdEventSummaryItemName;
            this.grdExEventSummary.Name = "grdExEventSummary";
            this.grdExEventSummary.Rows.Fixed = 1;
            this.grdExEventSummary.Cols.Fixed = 0;
            this.grdExEventSummary.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdExEventSummary.DoubleClick += new System.EventHandler(this.btnEdit_Click);
            this.grdExEventSummary.SelChange += new System.EventHandler(this.grdExEventSummary_SelChange);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // ExEventSummaryControl
            // 
            this.Controls.Add(this.grdExEventSummary);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnDelete);
            resources.ApplyResources(this, "$this");
            this.Name = "ExEventSummaryControl";
            this.ResumeLayout(false);
        }

        public ExEventSummaryControl()
        {
            InitializeComponent();

            this.grdExEventSummary[0, 0] = "No.";
            this.grdExEventSummary[0, 1] = Resources.ExEventSummaryGridNameColText;
            this.grdExEventSummary[0, 2] = Resources.ExEventSummaryGridEventUnitTypeText;
            this.grdExEventSummary[0, 3] = Resources.ExEventSummaryGridFileNameText;
            this.grdExEventSummary[0, 4] = Resources.ExEventSummaryGridFileSizeText;
            this.grdExEventSummary[0, 5] = Resources.ExEventSummaryGridFileAddText;
            this.grdExEventSummary[0, 6] = Resources.ExEventSummaryGridFileCountText;
        }

        /// <summary>
        /// 表示前
        /// </summary>
        public override void EnterForm()
        {
            base.EnterForm();
            // This pairs with the Commit in LeaveForm, which ends the change session opened here.
            DataManager.GetInstance().StartChange();
            this.RedrawGrid();
            // This selects the first data row, just below the header.
            this.grdExEventSummary.Row = this.grdExEventSummary.Rows.Fixed;
            this._isChanged = false;
        }

        /// <summary>
        /// 表示後
        /// </summary>
        public override void LeaveForm(ref bool isCanceled)
        {
            base.LeaveForm(ref isCanceled);
            try
            {
                // If the commit fails, isCanceled stays true and the user remains on this form
                // with the changes still open.
                DataManager.GetInstance().Commit();
            }
            catch (AppException ex)
            {
                ex.ShowMessageBox(CLASS_CODE, 0);
                isCanceled = true;
            }
        }

        /// <summary>
        /// メニュー設定削除処理(選択項目)
        /// </summary>
        public void MenuDeleteItem(int settingIndex)
        {
            // The slot is cleared to null rather than removed. Its row stays in the grid with
            // blank cells and can be filled again through Edit.
            DataManager.GetInstance().SettingData.ExEventSettingDataArray[settingIndex] = null;
            this._isChanged = true;
            this.RedrawGrid();
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
            AppManager.GetInstance().RedrawToolBar();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // The header row gives -1 here, so clicking the header does nothing.
            int selectedIndex = this.grdExEventSummary.SelectedTopRow - this.grdExEventSummary.Rows.Fixed;
            if (selectedIndex < 0)
            {
                return;
            }
            // An empty slot means Edit will add a new setting, so the add-count check runs first.
            // On error the form change is skipped.
            if (DataManager.GetInstance().SettingData.ExEventSettingDataArray[selectedIndex] == null)
            {
                int newSettingIndex = 0;
                AppCheckResult result = DataManager.CheckAddExSettingCount(SettingType.ExEvent, out newSettingIndex);
                if (result.IsError)
                {
                    result.ShowMessageBox(CLASS_CODE, 0);
                    return;
                }
            }
            bool isCanceled = false;
            AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.ExEventSetting, selectedIndex), ref isCanceled);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            int selectedIndex = this.grdExEventSummary.SelectedTopRow - this.grdExEventSummary.Rows.Fixed;
            if (selectedIndex < 0 || DataManager.GetInstance().SettingData.ExEventSettingDataArray[selectedIndex] == null)
            {
                return;
            }
            CtrlError confirm = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Resources.DeleteConfirmMessage);
            if (confirm.ShowMessageBox() != DialogResult.OK)
            {
                return;
            }
            this.MenuDeleteItem(selectedIndex);
        }

        private void grdExEventSummary_SelChange(object sender, EventArgs e)
        {
            int selectedIndex = this.grdExEventSummary.SelectedTopRow - this.grdExEventSummary.Rows.Fixed;
            ExEventSettingData[] array = DataManager.GetInstance().SettingData.ExEventSettingDataArray;
            // The bounds check keeps the index valid if the selection lands outside the array.
            // Delete is enabled only for a filled slot.
            this.btnDelete.Enabled = 0 <= selectedIndex && selectedIndex < array.Length && array[selectedIndex] != null;
        }

        private void RedrawGrid()
        {
            ExEventSettingData[] array = DataManager.GetInstance().SettingData.ExEventSettingDataArray;
            // Every slot gets a row, including empty ones, so grid row minus the fixed header
            // count always equals the array index.
            this.grdExEventSummary.Rows.Count = this.grdExEventSummary.Rows.Fixed + array.Length;
            for (int i = 0; i < array.Length; ++i)
            {
                int row = i + this.grdExEventSummary.Rows.Fixed;
                this.grdExEventSummary.SetValue(row, 0, string.Format(Resources.SettingDataNoFormat, i + 1));
                EventSettingData data = array[i] == null ? null : array[i].EventSettingData;
                this.grdExEventSummary.SetValue(row, 1, data == null ? "" : data.StrEventName);
                this.grdExEventSummary.SetValue(row, 2, data == null ? "" : data.StrEventInterval);
                this.grdExEventSummary.SetValue(row, 3, data == null ? "" : data.StrFileName);
                this.grdExEventSummary.SetValue(row, 4, data == null ? "" : data.StrFileSize);
                this.grdExEventSummary.SetValue(row, 5, data == null ? "" : data.StrFileAdd);
                this.grdExEventSummary.SetValue(row, 6, data == null ? "" : data.StrFileCount);
            }
            // Runs the selection handler directly so the Delete button matches the redrawn
            // contents, even when the selected row itself has not changed.
            this.grdExEventSummary_SelChange(this, EventArgs.Empty);
        }
    }
}
