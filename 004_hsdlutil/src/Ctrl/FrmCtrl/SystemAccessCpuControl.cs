/*
 * Shows the system's access CPU list in a grid and lets the user edit, delete, reorder, copy,
 * paste and compact its entries. Each data row maps to one slot of DataManager's
 * SettingData.SystemSettingData.AccessCpuDataArray, and changes go into that shared array, either
 * directly or through AccessCpuForm for Edit. After a change the handler calls RedrawGrid, which
 * ends in RedrawButtons, and sets _isChanged. Swaps and compaction report their old-to-new index
 * mapping to DataManager.ReplaceAccessCpuDataIndex, and most edits clear AppManager's
 * CopyDataInfo. EnterForm starts a DataManager change and LeaveForm commits it; while the
 * operation mode's BExEventMode is on, only slot 0 stays editable and copy, paste, delete, reorder
 * and compaction are turned off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl
{
    /// <summary>
    /// システム設定コントロール
    /// </summary>
    public class SystemAccessCpuControl : FormControl
    {
        /// <summary>クラスコード</summary>
        private const ushort CLASS_CODE = 1029;

        private IContainer components;
        private Button btnDelete;
        private Button btnDown;
        private Button btnUp;
        private Button btnEdit;
        /// <summary>
        /// Each data row stands for one slot of AccessCpuDataArray: slot index = grid row -
        /// Rows.Fixed, and the first column shows index + 1.
        /// </summary>
        private CustomFlexGrid grdAccessCpu;
        private Label lblSystemAccessCpuTitle;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem contextMenuCopySetting;
        private ToolStripMenuItem contextMenuPasteSetting;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripMenuItem contextMenuDelete;

		#region 初期化・終了

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemAccessCpuControl()
		{
			// Must run first because it creates grdAccessCpu; the ItemName assigned next replaces
			// the one the designer code sets.
			InitializeComponent();

            // 対象アクセスCPUー覧
            grdAccessCpu.ItemName     = Resources.SystemAccessCpuControlGrdAccessCpuItemName;
			grdAccessCpu.ScrollPosition = new Point(0, 0);
		}

        /// <summary>
        /// 画面が開かれた時の処理
        /// </summary>
        public override void EnterForm()
        {
			base.EnterForm();

			DataManager dataManager = DataManager.GetInstance();
			// Begins the DataManager change that LeaveForm commits.
			dataManager.StartChange();

			RedrawGrid();

            DataChanged(null, new EventArgs());
			RedrawControls(null);

			// DataChanged above sets _isChanged, so it is cleared last and a freshly opened screen
			// starts out unchanged.
			_isChanged = false;
        }

        /// <summary>
        /// 画面が閉じられた時の処理
        /// </summary>
        /// <param name="isCanceled"></param>
        public override void LeaveForm(ref bool isCanceled)
        {
            base.LeaveForm(ref isCanceled);

			try
			{
				// データ管理の確定
				DataManager dataManager = DataManager.GetInstance();
				// If the commit throws AppException, the error is shown and isCanceled is set so
				// the caller cancels leaving.
				dataManager.Commit();
			}
			catch (AppException appException)
			{
				appException.ShowMessageBox(CLASS_CODE, 0);
				isCanceled = true;
			}
		}

		#endregion

		#region データ状態変化

		/// <summary>
		/// 【イベントハンドラ】アプリケーションデータ状態が変更された時（可能性がある時）の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DataChanged(object sender, EventArgs e)
		{
			RedrawControls(sender);
			_isChanged = true;
		}

		/// <summary>
		/// 表示コントロール群の再描画
		/// </summary>
		/// <param name="sender"></param>
		private void RedrawControls(object sender)
		{
		}

		#endregion

		#region コントロールイベント

		private void grdAccessCpu_SelChange(object sender, EventArgs e)
		{
			// Keeps button states and the toolbar in step with the new selection.
			RedrawButtons();
            AppManager.GetInstance().RedrawToolBar();
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
            // Clearing the pending copy makes IsMenuPasteSettingEnabled return false after an
            // edit.
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            DataManager dataManager = DataManager.GetInstance();

			// Uses the top selected row; RedrawButtons enables Edit only for one selected row
			// inside the array, or only slot 0 in EX mode.
			int index = grdAccessCpu.SelectedTopRow - grdAccessCpu.Rows.Fixed;
			using (AccessCpuForm frm = new AccessCpuForm())
			{
				frm.AccessCpuIndex = index;
				// Only an OK result marks the screen changed and refreshes the grid.
				if (frm.ShowDialog() == DialogResult.OK)
				{
					_isChanged = true;
					RedrawGrid();
				}
			}
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			DataManager dataManager = DataManager.GetInstance();

			List<int> rows = grdAccessCpu.SelectedRows;
			List<int> indexList = new List<int>();
			for (int sel = 0; sel < rows.Count; sel++)
			{
				// Grid rows are turned into array indices before the delete check.
				indexList.Add(rows[sel] - grdAccessCpu.Rows.Fixed);
			}

			// DataManager may reject deleting these indices; its message is then shown and nothing
			// is removed.
			AppCheckResult result = DataManager.CheckDeleteAccessCpuDataIndex(indexList);
			if (result.IsError)
			{
				result.ShowMessageBox(CLASS_CODE, 0);
				return;
			}
            
			// データが存在した行数が０なら警告を出して戻る
			int delCount = 0;
			// Counts selected slots that hold data; if only empty slots are selected,
			// DeleteDataNoneError is shown instead of a confirmation.
			for (int sel = 0; sel < rows.Count; sel++)
			{
				int index = rows[sel] - grdAccessCpu.Rows.Fixed;
				AccessCpuData accessCpuData = dataManager.SettingData.SystemSettingData.AccessCpuDataArray[index];
				if (accessCpuData != null)
				{
					delCount++;
				}
			}
			if (delCount == 0)
			{
				CtrlError error = new DeleteDataNoneError(CLASS_CODE, 0);
				error.ShowMessageBox();
				return;
			}
            
			// 確認メッセージの表示
			CtrlError ctrlError = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Resources.DeleteConfirmMessage);
			DialogResult messageResult = ctrlError.ShowMessageBox();
			// Deletion goes ahead only when the user answers OK.
			if (messageResult != DialogResult.OK)
			{
				return;
			}

			// 選択された対象アクセスCPU削除
			for (int sel = 0; sel < rows.Count; sel++)
			{
				int index = rows[sel] - grdAccessCpu.Rows.Fixed;
				// Slots are set to null, not removed, so later entries keep their positions until
				// MenuUpperSetting compacts the array.
				dataManager.SettingData.SystemSettingData.AccessCpuDataArray[index] = null;
			}
						
			AppManager.GetInstance().CopyDataInfo = null;
			AppManager.GetInstance().RedrawToolBar();

			_isChanged = true;
			RedrawGrid();
		}

		private void btnUp_Click(object sender, EventArgs e)
		{
			List<int> rows = grdAccessCpu.SelectedRows;
			// Each selected slot swaps with the one above it, in list order; with indices 3 and 4
			// listed ascending, 3 moves to 2 first, then 4 moves to 3, so the block shifts up
			// intact. Up is enabled only when every index is at least 2, so slot 0 is never
			// touched.
			for (int sel = 0; sel < rows.Count; sel++)
			{
				int index = rows[sel] - grdAccessCpu.Rows.Fixed;
				DataManager dataManager = DataManager.GetInstance();
				AccessCpuData[] dataArray = dataManager.SettingData.SystemSettingData.AccessCpuDataArray;
				
                // データを上に移動
				AppUtil.Swap<AccessCpuData>(ref dataArray[index], ref dataArray[(index - 1)]);
                // Tells DataManager that slots index and index-1 traded places, in both
                // directions.
                DataManager.ReplaceAccessCpuDataIndex(new Dictionary<int, int>() { { index, (index - 1) }, { (index - 1), index } });

				// The selection follows the moved data and is reapplied after the grid is redrawn.
				rows[sel] = rows[sel] - 1;
			}
			
            AppManager.GetInstance().CopyDataInfo = null;
			AppManager.GetInstance().RedrawToolBar();

            RedrawGrid();
			
			_isChanged = true;

            grdAccessCpu.SelectedRows = rows;
			RedrawButtons();
		}

		private void btnDown_Click(object sender, EventArgs e)
		{
			List<int> rows = grdAccessCpu.SelectedRows;
			// Walks the selection from its end, so with indices 3 and 4 listed ascending, 4 moves
			// to 5 before 3 moves to 4. Down is enabled only for indices 1 to Length-2, so index+1
			// stays in range.
			for (int sel = rows.Count - 1; sel >= 0; sel--)
			{
				int index = rows[sel] - grdAccessCpu.Rows.Fixed;
				DataManager dataManager = DataManager.GetInstance();
				AccessCpuData[] dataArray = dataManager.SettingData.SystemSettingData.AccessCpuDataArray;
				
                // データを下に移動
				AppUtil.Swap<AccessCpuData>(ref dataArray[index], ref dataArray[(index + 1)]);
                DataManager.ReplaceAccessCpuDataIndex(new Dictionary<int, int>() { { index, (index + 1) }, { (index + 1), index } });

				rows[sel] = rows[sel] + 1;
			}
			
            AppManager.GetInstance().CopyDataInfo = null;
			AppManager.GetInstance().RedrawToolBar();

            RedrawGrid();

			_isChanged = true;

            grdAccessCpu.SelectedRows = rows;
			RedrawButtons();
		}

        #endregion

        #region グリッド再描画

        /// <summary>
		/// グリッドの再描画
		/// </summary>
		private void RedrawGrid()
		{
			DataManager dataManager = DataManager.GetInstance();
			AccessCpuData[] dataArray = dataManager.SettingData.SystemSettingData.AccessCpuDataArray;
			// Rewrites every slot's row, filled or empty, so cleared slots lose their old text.
			for (int index = 0; index < dataArray.Length; index++)
			{
				int row = index + grdAccessCpu.Rows.Fixed;
                
                // EX高速ロギングモードを使用する場合
				if (DataManager.GetInstance().SettingData.SystemSettingData.OperationModeData.BExEventMode && index > 0)
				{
					string strAccessCpuNo = String.Format(Resources.AccessCpuDataNoFormat, index + 1);
					grdAccessCpu.SetValue(row, 0, strAccessCpuNo);
                    grdAccessCpu.SetCellEnabled(row, 1, false);
                    grdAccessCpu.SetCellEnabled(row, 2, false);
                    grdAccessCpu.SetCellEnabled(row, 3, false);
                    grdAccessCpu.SetCellEnabled(row, 4, false);
                    grdAccessCpu.SetCellEnabled(row, 5, false);
                    grdAccessCpu.SetCellEnabled(row, 6, false);
				}
                else if (dataArray[index] == null)
				{
					string strAccessCpuNo = String.Format(Resources.AccessCpuDataNoFormat, index + 1);
					grdAccessCpu.SetValue(row, 0, strAccessCpuNo);

					grdAccessCpu.SetValue(row, 1, "");
					grdAccessCpu.SetValue(row, 2, "");
					grdAccessCpu.SetValue(row, 3, "");
                    grdAccessCpu.SetValue(row, 4, "");
                    grdAccessCpu.SetValue(row, 5, "");
                    grdAccessCpu.SetValue(row, 6, "");
				}
				else
				{
					string strAccessCpuNo = String.Format(Resources.AccessCpuDataNoFormat, index + 1);
					grdAccessCpu.SetValue(row, 0, strAccessCpuNo);
					
					grdAccessCpu.SetValue(row, 1, dataArray[index].StrAccessCpuName);
					grdAccessCpu.SetValue(row, 2, dataArray[index].StrAccessCpuType);
					grdAccessCpu.SetValue(row, 3, dataArray[index].StrNetwork);
                    grdAccessCpu.SetValue(row, 4, dataArray[index].StrDifferentNetwork);
                    grdAccessCpu.SetValue(row, 5, dataArray[index].StrMultiCpuType);
                    grdAccessCpu.SetValue(row, 6, dataArray[index].AccessCpuLabelRelationData.StrLabelRelationSummary);
				}
			}

			// Button states depend on the data just drawn, so they are refreshed last.
			RedrawButtons();
        }

        /// <summary>
        /// ボタンの再描画
        /// </summary>
        private void RedrawButtons()
        {
			DataManager dataManager = DataManager.GetInstance();
			AccessCpuData[] dataArray = dataManager.SettingData.SystemSettingData.AccessCpuDataArray;
			// Array index of the top selected row; it is negative when that row is a fixed row.
			int cursor = grdAccessCpu.SelectedTopRow - grdAccessCpu.Rows.Fixed;
			List<int> rows = grdAccessCpu.SelectedRows;
            
            // EX高速ロギングモードを使用する場合
            if (DataManager.GetInstance().SettingData.SystemSettingData.OperationModeData.BExEventMode)
            {
				// In EX mode only Edit can be used, and only when slot 0 alone is selected.
				btnEdit.Enabled = (cursor == 0 && rows.Count == 1);
				btnDelete.Enabled = false;
				btnUp.Enabled = false;
				btnDown.Enabled = false;
            }
            else
            {
                btnEdit.Enabled = (rows.Count == 1 && cursor >= 0 && cursor < dataArray.Length);
                // Each button starts enabled for any selection and is turned off below if any
                // selected index falls outside its range.
                btnDelete.Enabled = (rows.Count > 0);
                btnUp.Enabled = (rows.Count > 0);
                btnDown.Enabled = (rows.Count > 0);

                for (int i = 0; i < rows.Count; i++)
                {
                    int index = rows[i] - grdAccessCpu.Rows.Fixed;

                    // Delete never applies to slot 0; Up needs index 2 or more so nothing moves
                    // into slot 0; Down needs index Length-2 or less. With 64 slots, selecting
                    // index 1 enables Delete and Down but not Up, and index 63 disables Down.
                    if (index < 1 || index >= dataArray.Length)
                    {
                        btnDelete.Enabled = false;
                    }

                    if (index < 2 || index >= dataArray.Length)
                    {
                        btnUp.Enabled = false;
                    }

                    if (index < 1 || index >= dataArray.Length - 1)
                    {
                        btnDown.Enabled = false;
                    }
                }
            }
        }

		#endregion

		#region 右クリックメニュー

		public override bool IsMenuCopySettingEnabled()
		{
            // EX高速ロギングモードを使用する場合
            if (DataManager.GetInstance().SettingData.SystemSettingData.OperationModeData.BExEventMode)
            {
                // Copy is unavailable only in EX mode.
                return false;
            }

			return true;
		}
		
		public override bool IsMenuPasteSettingEnabled()
		{
            // EX高速ロギングモードを使用する場合
            if (DataManager.GetInstance().SettingData.SystemSettingData.OperationModeData.BExEventMode)
            {
                return false;
            }
            
            // コピー情報が無い場合は貼り付け不可
			CopyDataInfo info = AppManager.GetInstance().CopyDataInfo;
			if (info == null)
			{
				return false;
			}
			// Paste needs a copy taken from this control and this grid whose data is still
			// present.
			if (info.ClassName != Name)
			{
				return false;
			}
			if (info.GridName != grdAccessCpu.Name)
			{
				return false;
			}
            if (info.CopyData == null)
            {
                return false;
            }

            // 先頭行に貼り付ける事はできない
			int row = grdAccessCpu.SelectedTopRow;
			int index = row  - grdAccessCpu.Rows.Fixed;
			// Slot 0 can never be a paste target.
			if (index == 0)
			{
				return false;
			}
			return true;
		}

        public override bool IsMenuUpperSettingEnabled()
        {
            // EX高速ロギングモードを使用する場合
            if (DataManager.GetInstance().SettingData.SystemSettingData.OperationModeData.BExEventMode)
            {
                return false;
            }

            return true;
        }

		public override void MenuCopySetting()
		{
			if (!IsMenuCopySettingEnabled())
			{
				return;
			}
            
			CopyDataInfo info = new CopyDataInfo();
			// Source control and grid names are recorded so only this grid accepts the paste.
			info.ClassName = this.Name;
			info.GridName  = grdAccessCpu.Name;
            
			List<AccessCpuData> copyData = new List<AccessCpuData>();
			DataManager dataManager = DataManager.GetInstance();
			AccessCpuData[] dataArray = dataManager.SettingData.SystemSettingData.AccessCpuDataArray;
			List<int> rows = grdAccessCpu.SelectedRows;
			for (int sel = 0; sel < rows.Count; sel++)
			{
				int index = rows[sel] - grdAccessCpu.Rows.Fixed;
				// Empty slots are copied as null, and pasting such an entry clears the target
				// slot.
				copyData.Add(dataArray[index]);
			}
			info.CopyData = copyData;
            // RowList holds grid row numbers, not array indices; MenuPasteSetting compares pasted
            // grid rows against it.
            info.RowList = rows;

			AppManager.GetInstance().CopyDataInfo = info;
			AppManager.GetInstance().RedrawToolBar();
		}
		
		public override void MenuPasteSetting()
		{
			if (!IsMenuPasteSettingEnabled())
			{
				return;
			}
            
			// 対象アクセスCPU貼り付け
			DataManager dataManager = DataManager.GetInstance();
			AccessCpuData[] dataArray = dataManager.SettingData.SystemSettingData.AccessCpuDataArray;
            
            // ロールバック用バックアップ
            AccessCpuData[] bakDataArray = new AccessCpuData[dataArray.Length];
			// Shallow copy of the slot references, restored if a delete check fails partway
			// through.
			Array.Copy(dataArray, bakDataArray, dataArray.Length);

			CopyDataInfo info = AppManager.GetInstance().CopyDataInfo;
            List<AccessCpuData> copyData = (List<AccessCpuData>)info.CopyData;

			for (int index = 0; index < copyData.Count; index++)
			{
				// Entries paste into consecutive slots from the top selected one, and any that
				// would land past the array end are skipped; three entries pasted at slot 62 of 64
				// fill 62 and 63 and drop the third.
				int pos = index + (grdAccessCpu.SelectedTopRow - grdAccessCpu.Rows.Fixed);
				if (pos < dataArray.Length)
				{
					// 貼り付け対象データがnullなら削除チェックを行う
					if (copyData[index] == null)
					{
						// A null entry acts as a delete and gets the same check as the Delete
						// button; on failure, slots already overwritten are undone by putting back
						// the backup.
						AppCheckResult result = DataManager.CheckDeleteAccessCpuDataIndex(new List<int>() { pos });
						if (result.IsError)
						{
							result.ShowMessageBox(CLASS_CODE, 0);
                            dataManager.SettingData.SystemSettingData.AccessCpuDataArray = bakDataArray;
							return;
						}
						dataArray[pos] = null;
					}
					else
					{
						// Non-null entries are stored as clones rather than the copied objects
						// themselves.
						dataArray[pos] = (AccessCpuData)copyData[index].Clone();
					}
				}
			}
            
            // チェックOKならデータ格納
            dataManager.SettingData.SystemSettingData.AccessCpuDataArray = dataArray;

            // コピーデータ破棄
			for (int index = 0; index < copyData.Count; index++)
			{
				// Compares grid rows (top selected row plus offset) with RowList; if any pasted
				// row was also a copied row, CopyData is dropped and further pastes are refused.
				// With rows 3 and 4 copied and pasted at row 4, row 4 matches.
				int pos = index + grdAccessCpu.SelectedTopRow;
                if (info.RowList.Contains(pos))
                {
                    info.CopyData = null;
                }
			}

            RedrawGrid();
			_isChanged = true;
			
            RedrawButtons();
			AppManager.GetInstance().RedrawToolBar();
        }

        public override void MenuUpperSetting()
        {
            if (!IsMenuUpperSettingEnabled())
            {
                return;
            }
            
            // Moves the non-null entries to the front in their original order and leaves the nulls
            // at the end; [A, null, B, null, C] becomes [A, B, C, null, null] with the map {0→0,
            // 2→1, 4→2}.
            Dictionary<int, int> indexDic = new Dictionary<int, int>();
			DataManager dataManager = DataManager.GetInstance();
			AccessCpuData[] dataArray = dataManager.SettingData.SystemSettingData.AccessCpuDataArray;
            
            // 詰めるデータが入った配列
            AccessCpuData[] replaceArray = new AccessCpuData[dataArray.Length];
            int pos = 0;

			for (int index = 0; index < dataArray.Length; index++)
			{
				// 空きが発生している場合は前詰め
                if (dataArray[index] != null)
                {
                    indexDic.Add(index, pos);
                    replaceArray[pos] = dataArray[index];
                    pos++;
                }
			}

            // DataManager gets the old-to-new index map before the compacted array replaces the
            // old one.
            DataManager.ReplaceAccessCpuDataIndex(indexDic);

            dataManager.SettingData.SystemSettingData.AccessCpuDataArray = replaceArray;
            
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

			RedrawGrid();
			_isChanged = true;

            // Selection returns to the first data row after compaction.
            grdAccessCpu.Row = grdAccessCpu.Rows.Fixed;

            RedrawButtons();
            AppManager.GetInstance().RedrawToolBar();
        }
        #endregion

        #region イベントハンドラ（キーイベント、コンテクストメニュー、ダブルクリック）

        private void grdAccessCpu_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicks on the header row are ignored; elsewhere a double-click acts as Edit
            // when that button is visible and enabled.
            if (e is MouseEventArgs && grdAccessCpu.IsRowHeader(((MouseEventArgs)e).Y))
            {
                return;
            }

            if (btnEdit.Visible && btnEdit.Enabled)
            {
                btnEdit_Click(sender, e);
            }
        }

        private void grdAccessCpu_KeyDown(object sender, KeyEventArgs e)
		{
            // Delete, Ctrl+C and Ctrl+V run the same actions as the buttons and menu, behind the
            // same enable checks.
            if (e.KeyCode == Keys.Delete)
            {
                if (btnDelete.Visible && btnDelete.Enabled)
                {
                    btnDelete_Click(sender, e);
                    return;
                }
            }
            else if ((e.Modifiers == Keys.Control) && (e.KeyCode == Keys.C))
            {
                if (IsMenuCopySettingEnabled())
                {
					MenuCopySetting();
                    return;
                }
            }
            else if ((e.Modifiers == Keys.Control) && (e.KeyCode == Keys.V))
            {
                if (IsMenuPasteSettingEnabled())
                {
					MenuPasteSetting();
                    return;
                }
            }
		}
		
		private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
            // Menu items take the current enable checks each time the menu opens.
            contextMenuCopySetting.Enabled = IsMenuCopySettingEnabled();
			contextMenuPasteSetting.Enabled = IsMenuPasteSettingEnabled();
			contextMenuDelete.Enabled = (btnDelete.Visible && btnDelete.Enabled);
		}

		private void contextMenuCopySetting_Click(object sender, EventArgs e)
		{
			if (IsMenuCopySettingEnabled())
			{
				MenuCopySetting();
				AppManager.GetInstance().RedrawToolBar();
			}
		}

		private void contextMenuPasteSetting_Click(object sender, EventArgs e)
		{
			if (IsMenuPasteSettingEnabled())
			{
				MenuPasteSetting();
			}
		}

		private void contextMenuDelete_Click(object sender, EventArgs e)
		{
            if (btnDelete.Visible && btnDelete.Enabled)
            {
                btnDelete_Click(sender, e);
            }
		}
		
		#endregion

        #region コンポーネント デザイナ

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the grid as read-only with ListBox selection of whole rows, no sorting or
        /// dragging, and the context menu attached, and wires the grid, button and menu events to
        /// the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SystemAccessCpuControl));
            this.btnDelete = new Button();
            this.btnDown = new Button();
            this.btnUp = new Button();
            this.btnEdit = new Button();
            this.grdAccessCpu = new CustomFlexGrid(this.components);
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.contextMenuCopySetting = new ToolStripMenuItem();
            this.contextMenuPasteSetting = new ToolStripMenuItem();
            this.toolStripSeparator = new ToolStripSeparator();
            this.contextMenuDelete = new ToolStripMenuItem();
            this.lblSystemAccessCpuTitle = new Label();
            ((ISupportInitialize)(this.grdAccessCpu)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnDown
            // 
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.Name = "btnDown";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.Cursor = Cursors.Default;
            this.btnUp.Name = "btnUp";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new EventHandler(this.btnUp_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // grdAccessCpu
            // 
            this.grdAccessCpu.AllowDragging = AllowDraggingEnum.None;
            this.grdAccessCpu.AllowEditing = false;
            this.grdAccessCpu.AllowMerging = AllowMergingEnum.Custom;
            this.grdAccessCpu.AllowSorting = AllowSortingEnum.None;
            resources.ApplyResources(this.grdAccessCpu, "grdAccessCpu");
            this.grdAccessCpu.BackColor = Color.AliceBlue;
            this.grdAccessCpu.ContextMenuStrip = this.contextMenuStrip;
            this.grdAccessCpu.ExtendLastCol = true;
            this.grdAccessCpu.FocusRect = FocusRectEnum.None;
            this.grdAccessCpu.ItemName = Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.grdAccessCpu.Name = "grdAccessCpu";
            this.grdAccessCpu.Rows.Count = 65;
            this.grdAccessCpu.Rows.DefaultSize = 16;
            this.grdAccessCpu.SelectedCols = ((List<int>)(resources.GetObject("grdAccessCpu.SelectedCols")));
            this.grdAccessCpu.SelectedRows = ((List<int>)(resources.GetObject("grdAccessCpu.SelectedRows")));
            this.grdAccessCpu.SelectionMode = SelectionModeEnum.ListBox;
            this.grdAccessCpu.ShowSort = false;
            this.grdAccessCpu.StyleInfo = resources.GetString("grdAccessCpu.StyleInfo");
            this.grdAccessCpu.KeyDown += new KeyEventHandler(this.grdAccessCpu_KeyDown);
            this.grdAccessCpu.SelChange += new EventHandler(this.grdAccessCpu_SelChange);
            this.grdAccessCpu.DoubleClick += new EventHandler(this.grdAccessCpu_DoubleClick);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.contextMenuCopySetting,
            this.contextMenuPasteSetting,
            this.toolStripSeparator,
            this.contextMenuDelete});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Opening += new CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // contextMenuCopySetting
            // 
            resources.ApplyResources(this.contextMenuCopySetting, "contextMenuCopySetting");
            this.contextMenuCopySetting.Name = "contextMenuCopySetting";
            this.contextMenuCopySetting.Click += new EventHandler(this.contextMenuCopySetting_Click);
            // 
            // contextMenuPasteSetting
            // 
            resources.ApplyResources(this.contextMenuPasteSetting, "contextMenuPasteSetting");
            this.contextMenuPasteSetting.Name = "contextMenuPasteSetting";
            this.contextMenuPasteSetting.Click += new EventHandler(this.contextMenuPasteSetting_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
            // 
            // contextMenuDelete
            // 
            this.contextMenuDelete.Name = "contextMenuDelete";
            resources.ApplyResources(this.contextMenuDelete, "contextMenuDelete");
            this.contextMenuDelete.Click += new EventHandler(this.contextMenuDelete_Click);
            // 
            // lblSystemAccessCpuTitle
            // 
            resources.ApplyResources(this.lblSystemAccessCpuTitle, "lblSystemAccessCpuTitle");
            this.lblSystemAccessCpuTitle.Name = "lblSystemAccessCpuTitle";
            // 
            // SystemAccessCpuControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.lblSystemAccessCpuTitle);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.grdAccessCpu);
            resources.ApplyResources(this, "$this");
            this.Name = "SystemAccessCpuControl";
            ((ISupportInitialize)(this.grdAccessCpu)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
	}
}
