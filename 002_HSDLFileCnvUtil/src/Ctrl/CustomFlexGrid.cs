/*
 * Extends C1FlexGrid with per-cell enabled and disabled styling, a disabled mode that hides cell
 * values but keeps them, column-width adjustments, and tooltips for clipped text. When the grid
 * becomes disabled, EnabledChanged copies the data area into backupData and blanks the cells.
 * While it is disabled, the indexer reads and writes that copy, and re-enabling writes the copy
 * back. CtrlUtil.InitializeControls calls InitializeControl, which records backupSize. SizeChanged
 * uses backupSize as the baseline for spreading width changes over the columns in extentColList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;


namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Ctrl
{
	/// <summary>
	/// グリッドコントロールクラス。
	/// </summary>
	public class CustomFlexGrid : C1FlexGrid
	{
		/// <summary>
		/// コンボボックスリストボタン表示文字。
		/// </summary>
		protected const string GridColComboLisButtonText = "...";

		/// <summary>
		/// セルスタイル定義文字（操作可能）。
		/// </summary>
		private const string CellStyleEnabledText = "Enabled";
		/// <summary>
		/// セルスタイル定義文字（操作不能）。
		/// </summary>
		private const string CellStyleDisabledText = "Disabled";
		/// <summary>
		/// セルスタイル定義文字（操作可能ヘッダ）。
		/// </summary>
		private const string CellStyleHeaderEnabledText = "HeaderEnabled";
		/// <summary>
		/// セルスタイル定義文字（操作不能ヘッダ）。
		/// </summary>
		private const string CellStyleHeaderDisabledText = "HeaderDisabled";

		/// <summary>
		/// 拡張対象列リスト設定メソッド。
		/// </summary>
		/// <param name="list">拡張対象列リストを設定する。</param>
		public void SetExtentColList(List<int> list)
		{
			// The list is stored by reference, not copied; its indexes are used directly as column
			// numbers in SizeChanged, and an empty list turns that handling off.
			extentColList = list;
		}

		/// <summary>
		/// 拡張対象列リストを保持する変数。
		/// </summary>
		private List<int> extentColList = new List<int>();

		/// <summary>
		/// 背景色保持変数。
		/// </summary>
		private Color backupBackColor;
		/// <summary>
		/// データ保持変数。
		/// </summary>
		private object[,] backupData;
		/// <summary>
		/// サイズ保持変数。
		/// </summary>
		private Size backupSize = new Size();

		/// <summary>
		/// 操作可能なセルスタイル定義。
		/// </summary>
		private CellStyle enabledCellStyle;
		/// <summary>
		/// 操作不能なセルスタイル定義。
		/// </summary>
		private CellStyle disabledCellStyle;

		/// <summary>
		/// 操作可能なヘッダのセルスタイル定義。
		/// </summary>
		private CellStyle headerEnabledCellStyle;
		/// <summary>
		/// 操作不能なヘッダのセルスタイル定義。
		/// </summary>
		private CellStyle headerDisabledCellStyle;

		/// <summary>
		/// ウインドウステータス退避変数。
		/// </summary>
		private FormWindowState windowStateBk;

		/// <summary>
		/// ツールチップ表示用の行番号の退避用変数。
		/// </summary>
		private int _mouseMoveBackupRow = -1;
		/// <summary>
		/// ツールチップ表示用の列番号の退避用変数。
		/// </summary>
		private int _mouseMoveBackupCol = -1;

		/// <summary>
		/// コンポーネントコンテナ。
		/// </summary>
		private IContainer components;
		/// <summary>
		/// ツールチップ。
		/// </summary>
		private ToolTip toolTip;

		/// <summary>
		/// デフォルトコンストラクタ。
		/// </summary>
		public CustomFlexGrid()
		{
			// InitializeComponent runs first, so the event handlers and the StyleInfo loaded from
			// resources are in place before the four named styles are added.
			InitializeComponent();

			// 操作可能なセルの表示
			enabledCellStyle = this.Styles.Add(CellStyleEnabledText);
			enabledCellStyle.BackColor = SystemColors.Window;

			// 操作不能なセルの表示
			disabledCellStyle = this.Styles.Add(CellStyleDisabledText);
			// GetCellEnabled compares against this style's Name, so a cell counts as disabled only
			// while it carries exactly this style.
			disabledCellStyle.BackColor = SystemColors.ControlDark;

			// 操作可能なヘッダセルの表示
			headerEnabledCellStyle = this.Styles.Add(CellStyleHeaderEnabledText);
			// The header styles change only the text colour, so header backgrounds keep what the
			// base style gives them.
			headerEnabledCellStyle.ForeColor = SystemColors.ControlText;

			// 操作不能なヘッダセルの表示
			headerDisabledCellStyle = this.Styles.Add(CellStyleHeaderDisabledText);
			headerDisabledCellStyle.ForeColor = SystemColors.ControlDark;

			// 行高さ変更
			ResizeRowHeight();
		}

		/// <summary>
		/// 初期化処理。
		/// </summary>
		public void InitializeControl()
		{
			// 行高さ変更
			ResizeRowHeight();

			// バックアップ
			backupSize = Size;

			// 先頭表示状態
			ScrollPosition = new Point(0, 0);

			// 列サイズ
			for (int i = 0; i < Cols.Fixed; i++)
			{
				// Only fixed (header) columns are locked against user resizing; data columns stay
				// resizable.
				Cols[i].AllowResizing = false;
			}
		}

		/// <summary>
		/// 行高さ変更
		/// </summary>
		public void ResizeRowHeight()
		{
			for (int rowIndex = 0; rowIndex < Rows.Count; rowIndex++)
			{
				// ヘッダ部分以外の高さを標準と同じ大きさにする。
				int targetHeight;
				// dataRowIndex is negative for fixed rows: with Rows.Fixed = 1, row 0 gives -1 and
				// gets height 15, while row 1 gives 0 and gets 18.
				int dataRowIndex = rowIndex - Rows.Fixed;
				if (dataRowIndex < 0)
				{
					targetHeight = 15;
				}
				else
				{
					targetHeight = 18;
				}
				Rows[rowIndex].Height = targetHeight;
			}
		}

		/// <summary>
		/// セルの活性状態変更メソッド。
		/// </summary>
		/// <param name="row">row number</param>
		/// <param name="col">column number</param>
		/// <param name="isEnabled">Enabled if true。</param>
		public void SetCellEnabled(int row, int col, bool isEnabled)
		{
			if (isEnabled)
			{
				this.SetCellStyle(row, col, enabledCellStyle);
			}
			else
			{
				// Setting a style replaces any earlier custom style on the cell, so this switches
				// the cell between the two styles only.
				this.SetCellStyle(row, col, disabledCellStyle);
			}
		}

		/// <summary>
		/// セルの活性状態取得メソッド。
		/// </summary>
		/// <param name="row">row number</param>
		/// <param name="col">column number</param>
		/// <returns>Enabled if true。</returns>
		public bool GetCellEnabled(int row, int col)
		{
			bool isEnabled = true;

			// A cell with no custom style counts as enabled; the null check keeps the second
			// GetCellStyle call from dereferencing null.
			if (GetCellStyle(row, col) != null && GetCellStyle(row, col).Name == disabledCellStyle.Name)
			{
				isEnabled = false;
			}

			return isEnabled;
		}

		/// <summary>
		/// セルの値を取得・設定するインデクサ。
		/// </summary>
		public new object this[int row, int col]
		{
            // While the grid is enabled, writes go straight to the grid. While it is disabled, the
            // visible cells are blanked, so writes go into backupData, shifted by the fixed rows
            // and columns. Writes to header cells or outside the saved area are dropped.
            set
            {
                if (Enabled)
                {
                    base[row, col] = value;
                }
                else
                {
                	if (backupData != null)
                	{
                		int r = row - Rows.Fixed;
                		int c = col - Cols.Fixed;
	                	int rowCnt = backupData.GetLength(0);
	                	int colCnt = backupData.GetLength(1);
	                	if (r >= 0 && c >= 0 && r < rowCnt && c < colCnt)
	                	{
			                backupData[r, c] = value;
	                	}
                	}
                }
            }
            get
            {
                if (Enabled)
                {
                    return base[row, col];
                }
                else
                {
                	// A disabled read from a header cell, from an out-of-range cell or before any
                	// backup exists gives null; with one fixed row and column, this[1,1] reads
                	// backupData[0,0].
                	object ret = null;
                	if (backupData != null)
                	{
                		int r = row - Rows.Fixed;
                		int c = col - Cols.Fixed;
                		if (r >= 0 && c >= 0 && r < backupData.GetLength(0) && c < backupData.GetLength(1))
                		{
			                ret = backupData[r, c];
                		}
                	}
                	return ret;
                }
            }
		}

		/// <summary>
		/// 活性・非活性状態が変化した時のイベント処理メソッド。
		/// </summary>
		/// <param name="sender">イベントの送信元オブジェクト。</param>
		/// <param name="e">イベントの引数。</param>
		void CustomFlexGrid_EnabledChanged(object sender, EventArgs e)
		{
			// Enabling restores header styles, background colour and values from the backups taken
			// in the disabled branch; it needs an earlier disable, because backupData is read here
			// without a null check.
			if (Enabled)
			{
				// ヘッダのスタイル
				for (int row = 0; row < Rows.Fixed; row++)
				{
					for (int col = 0; col < Cols.Count; col++)
					{
						SetCellStyle(row, col, headerEnabledCellStyle);
					}
				}
				// This loop styles the fixed columns of every row, so row-header cells in data
				// rows get the header style too; the corner cells are set twice.
				for (int col = 0; col < Cols.Fixed; col++)
				{
					for (int row = 0; row < Rows.Count; row++)
					{
						SetCellStyle(row, col, headerEnabledCellStyle);
					}
				}

				// グリッドの背景色
				BackColor = backupBackColor;

				// グリッドの値
				for (int row = 0; row < backupData.GetLength(0); row++)
				{
					for (int col = 0; col < backupData.GetLength(1); col++)
					{
				        int r = row + Rows.Fixed;
				        int c = col + Cols.Fixed;
				        // Backup cell (row, col) goes back to grid cell (row + Rows.Fixed, col +
				        // Cols.Fixed), the reverse of the copy in the disabled branch.
				        base[r, c] = backupData[row, col];
					}
				}
				// The disabled branch set the cursor to -1, so it is moved to the first data cell,
				// but only if such a row or column exists.
				if (Rows.Count > Rows.Fixed)
				{
					Row = Rows.Fixed;
				}
				if (Cols.Count > Cols.Fixed)
				{
					Col = Cols.Fixed;
				}
			}
			else
			{
				// ヘッダのスタイル
				for (int row = 0; row < Rows.Fixed; row++)
				{
					for (int col = 0; col < Cols.Count; col++)
					{
						SetCellStyle(row, col, headerDisabledCellStyle);
					}
				}
				for (int col = 0; col < Cols.Fixed; col++)
				{
					for (int row = 0; row < Rows.Count; row++)
					{
						SetCellStyle(row, col, headerDisabledCellStyle);
					}
				}

				// グリッドの背景色
				backupBackColor = BackColor;
				BackColor = SystemColors.ControlDark;

				// グリッドの値
				backupData = new object[Rows.Count - Rows.Fixed, Cols.Count - Cols.Fixed];
				for (int row = 0; row < backupData.GetLength(0); row++)
				{
					for (int col = 0; col < backupData.GetLength(1); col++)
					{
				        int r = row + Rows.Fixed;
				        int c = col + Cols.Fixed;
				        backupData[row, col] = base[r, c];

						// 操作不能な場合、「コンボリスト」列を先頭項目で埋める。
				        SortedList<int, string> dataMap = Cols[c].DataMap as SortedList<int, string>;
				        if (dataMap != null && dataMap.Keys.Count > 0)
				        {
					        base[r, c] = dataMap.Keys[0];
				        }
				        else
				        {
					        base[r, c] = string.Empty;
				        }
 					}
				}
				// Row and Col of -1 leave no cell selected while the grid is disabled.
				Row = -1;
				Col = -1;
 			}
		}

		/// <summary>
		/// 選択された行リストを返す。
		/// </summary>
		public virtual List<int> SelectedRowList
		{
            // The base property ignores assignment and returns a new empty list on each read; it
            // is virtual, so a derived grid can supply the real selection.
            set
            {
            }
            get
            {
            	return new List<int>();
            }
		}

		/// <summary>
		/// 編集開始前のイベント処理メソッド。
		/// </summary>
		/// <param name="sender">イベントの送信元オブジェクト。</param>
		/// <param name="e">イベントの引数。</param>
		private void CustomFlexGrid_BeforeEdit(object sender, RowColEventArgs e)
		{
			// 操作不能セルは入力を禁止する。
			if (GetCellEnabled(e.Row, e.Col) == false)
			{
				// Cancelling stops the editor from opening on any cell that carries the disabled
				// style.
				e.Cancel = true;
			}
		}

		/// <summary>
		/// 編集終了時のイベント処理メソッド。
		/// </summary>
		/// <param name="sender">イベントの送信元オブジェクト。</param>
		/// <param name="e">イベントの引数。</param>
		private void CustomFlexGrid_LeaveEdit(object sender, RowColEventArgs e)
		{
			CustomTextBox txtEditor = Editor as CustomTextBox;
			if (txtEditor != null)
			{
				bool isCanceled = false;
				// The validation result is discarded, because isCanceled is only a local, so
				// leaving the edit is never blocked here.
				txtEditor.DoValidate(ref isCanceled);
			}
		}

		/// <summary>
		/// マウスが押し下げられた時のイベント処理メソッド。
		/// </summary>
		/// <param name="sender">イベントの送信元オブジェクト。</param>
		/// <param name="e">イベントの引数。</param>
		private void CustomFlexGrid_MouseDown(object sender, MouseEventArgs e)
		{
			// 右クリック時、選択範囲外でも更新されるように（WindowsXP互換）する。
			if (e.Button == MouseButtons.Right)
			{
				// The grid takes focus before the hit test reads the pointer position.
				Focus();
				HitTestInfo hit = this.HitTest();
				int row = hit.Row;
				int col = hit.Column;
				// Only data cells move the cursor, and only when the click falls outside the
				// current selection, so right-clicking inside a multi-cell range keeps that range.
				if (row >= Rows.Fixed && col >= Cols.Fixed)
				{
					if (row < this.Selection.r1 ||
						row > this.Selection.r2 ||
						col < this.Selection.c1 ||
						col > this.Selection.c2)
					{
						Row = row;
						Col = col;
					}
				}
			}
		}

		/// <summary>
		/// 「操作不能」のセルスタイル定義プロパティ。
		/// </summary>
		public CellStyle DisabledCellStyle
		{
			get
			{
				return disabledCellStyle;
			}
		}

		/// <summary>
		/// 列サイズ変更後のイベント処理メソッド。
		/// </summary>
		/// <param name="sender">イベントの送信元オブジェクト。</param>
		/// <param name="e">イベントの引数。</param>
		private void CustomFlexGrid_AfterResizeColumn(object sender, RowColEventArgs e)
		{
			// totalWidth sums the widths of all visible columns, headers included, before any of
			// the changes below.
			List<int> visibleColList = new List<int>();
			int totalWidth = 0;
			int c;
			for (c = 0; c < Cols.Count; c++)
			{
				if (Cols[c].Visible)
				{
					visibleColList.Add(c);
					totalWidth += Cols[c].Width;
				}
			}

			int width = Width;
			// width becomes the usable width: 21 pixels come off when a vertical scroll bar shows,
			// otherwise 4.
			if (this.ScrollBarsVisible==ScrollBars.Vertical||this.ScrollBarsVisible==ScrollBars.Both)
			{
				width -= 21;	// 垂直スクロールバー分
			}
			else
			{
				width -= 4;
			}
			int col, col2, nextCol, extentWidth, remainingWidth;
			// Each visible button column (ComboList "...") after the first visible one is set to
			// 18 pixels, and the difference goes to the visible column before it. For example, a
			// 50-pixel button column gives 32 pixels to its neighbour, and one narrower than 18
			// takes the shortfall back.
			for (col2 = 1; col2 < visibleColList.Count; col2++)
			{
				col = visibleColList[col2];	// col : Visible 列のうち、決まった順番に確認していく
				nextCol = visibleColList[col2 - 1];	// 直前の Visible 列
				if (Cols[col].ComboList == GridColComboLisButtonText)
				{
					extentWidth = Cols[col].Width - 18;
					Cols[nextCol].Width += extentWidth;
					Cols[col].Width -= extentWidth;
				}
			}
			int lastCol, preCol;
			if (visibleColList.Count > 1)
			{
				lastCol = visibleColList[visibleColList.Count-1];	// 最後の Visible の列数
				preCol = visibleColList[visibleColList.Count-2];	// 最後から二番目の列数

				// 最終列の場合でも移動できるようにする。
				bool isEditType = (Cols[lastCol].ComboList == GridColComboLisButtonText);
				// If the last visible column is a button column, any space left to the right of
				// totalWidth is added to the column before it.
				if (isEditType)
				{
					remainingWidth = width - totalWidth;
					if (remainingWidth > 0)
					{
						Cols[preCol].Width += remainingWidth;
					}
				}
			}

			// e.Col is the column that was resized; a negative value skips the clamp below.
			int targetCol = e.Col;
			if (targetCol >= 0)
			{
				// 指定列が画面内に表示される位置まで列サイズを制御する。
				if (this.ScrollBarsVisible == ScrollBars.Horizontal ||
					this.ScrollBarsVisible == ScrollBars.Both)
				{
					// With a horizontal scroll bar, the scroll offset is taken into width before
					// the column's right edge is compared with it.
					width -= ScrollPosition.X;
				}
				// A column whose right edge passes within 10 pixels of width is cut back to end
				// there. For width 500 and Left 300, a plain column becomes 190. For a button
				// column, the visible column before it is narrowed instead, leaving 18 pixels for
				// the button.
				if (Cols[targetCol].Right > width - 10)
				{
					if (Cols[targetCol].ComboList == GridColComboLisButtonText)
					{
						int targetHiddenCol = visibleColList.IndexOf(targetCol);
						if (targetHiddenCol > 0)
						{
							int currentHiddenCol = visibleColList[targetHiddenCol - 1];
							Cols[currentHiddenCol].Width = width - Cols[currentHiddenCol].Left - 10 - 18;
						}
					}
					else
					{
						Cols[targetCol].Width = width - Cols[targetCol].Left - 10;
					}
				}
			}
		}

		/// <summary>
		/// サイズ更新のイベント処理メソッド。
		/// </summary>
		/// <param name="sender">イベントの送信元オブジェクト。</param>
		/// <param name="e">イベントの引数。</param>
		private void CustomFlexGrid_SizeChanged(object sender, EventArgs e)
		{
			// Only grids given columns through SetExtentColList react to size changes; the others
			// keep their column widths.
			if (this.extentColList.Count > 0)
			{
				MainForm form = Parent as MainForm;
				if (form != null)
				{
					// 最小化できるようにする
					if (form.WindowState == FormWindowState.Minimized || windowStateBk == FormWindowState.Minimized)
					{
						backupSize = Size;
						windowStateBk = form.WindowState;
						return;
					}
					windowStateBk = form.WindowState;
				}

				// Integer division spreads the change evenly: growing by 100 pixels over 3 columns
				// adds 33 to each, and the leftover pixel is dropped when backupSize is reset.
				int extentWidth = (Width - backupSize.Width) / extentColList.Count;
				foreach (int col in extentColList)
				{
					// Columns are kept at 10 pixels or more: when the change would go below 10, a
					// column now at 10 or wider is set to exactly 10, and a narrower one is left
					// as it is.
					if (Cols[col].Width + extentWidth >= 10)
					{
						Cols[col].Width += extentWidth;
					}
					else if (Cols[col].Width >= 10)
					{
						Cols[col].Width = 10;
					}
				}
				// The current size becomes the baseline for the next change.
				backupSize = Size;
			}
		}
		/// <summary>
		/// マウスカーソルが移動した時のイベントハンドラ。
		/// </summary>
		/// <param name="sender">イベントの送信元オブジェクト。</param>
		/// <param name="e">イベントの引数。</param>
		private void CustomFlexGrid_MouseMove(object sender, MouseEventArgs e)
		{
			// toolTipText stays null unless the pointed cell's text is clipped, so the tooltip is
			// cleared over cells whose text fits and while a mouse button is held.
			string toolTipText = null;
			// マウスボタンが押されていない場合のみ処理する
			if (e.Button == MouseButtons.None)
			{
				int row = this.MouseRow;
				int col = this.MouseCol;
				// 前回と同じセル上の場合は処理しない
				if (row == _mouseMoveBackupRow && col == _mouseMoveBackupCol)
				{
					return;
				}
				_mouseMoveBackupRow = row;
				_mouseMoveBackupCol = col;
				if (row >= 0 && col >= 0)
				{
					// 表示されているデータ
					string text = this.GetDataDisplay(row, col);
					// このセルで表示できるクライアント領域
					Rectangle bounds = GetCellRect(row, col, false);
					// Only the visible part of the cell is measured, so a cell partly scrolled out
					// of view counts as clipped sooner.
					bounds.Intersect(ClientRectangle);
					// 上方向への突き抜け表示も行うか
					bool checkTopExceeding = row < Rows.Fixed || (row >= Rows.Fixed && bounds.Height == 18);
					// Header rows are always checked, but a data row only when its visible height
					// is exactly 18, the height ResizeRowHeight gives data rows, so partly hidden
					// data rows show no tooltip.
					if (checkTopExceeding)
					{
						// セルに表示できない値が入っていたらツールチップで表示する
						using (Graphics graphics = CreateGraphics())
						{
							CellStyle style = this.GetCellStyleDisplay(row, col);

							SizeF sizeWidth = graphics.MeasureString(text, style.Font);
							float textWidth = sizeWidth.Width;
							float textHeight = graphics.MeasureString(text, style.Font).Height;
							// 左右マージンと枠線の太さも足しておく
							textWidth += style.Margins.Left + style.Margins.Right + style.Border.Width;
							textHeight += style.Margins.Top + style.Margins.Bottom + style.Border.Width;
							// The text becomes the tooltip when its size, plus the style's margins
							// and border width, reaches or exceeds the visible cell area in either
							// direction.
							if (textWidth >= bounds.Width || textHeight >= bounds.Height)
							{
								toolTipText = text;
							}
						}
					}
				}
			}
			// SetToolTip is called only when the text differs, not on every mouse move.
			if (this.toolTip.GetToolTip(this) != toolTipText)
			{
				this.toolTip.SetToolTip(this, toolTipText);
			}
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomFlexGrid));
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AllowDragging = AllowDraggingEnum.None;
			this.AllowMerging = AllowMergingEnum.Custom;
			this.AllowSorting = AllowSortingEnum.None;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.ExtendLastCol = true;
			this.Rows.DefaultSize = 14;
			this.ScrollOptions = ScrollFlags.DelayedScroll;
			this.StyleInfo = resources.GetString("$this.StyleInfo");
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CustomFlexGrid_MouseDown);
			this.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.CustomFlexGrid_LeaveEdit);
			this.EnabledChanged += new System.EventHandler(this.CustomFlexGrid_EnabledChanged);
			this.SizeChanged += new System.EventHandler(this.CustomFlexGrid_SizeChanged);
			this.AfterResizeColumn += new C1.Win.C1FlexGrid.RowColEventHandler(this.CustomFlexGrid_AfterResizeColumn);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CustomFlexGrid_MouseMove);
			this.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.CustomFlexGrid_BeforeEdit);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
