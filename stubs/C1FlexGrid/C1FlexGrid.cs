// Stands in for ComponentOne C1FlexGrid (C1.Win.C1FlexGrid): the grid control, written on Windows Forms.
// It keeps cell values, styles and check marks, draws fixed and scrollable cells (custom merged ranges,
// tree column, "..." buttons, check boxes), selects with mouse and keys, edits in place through the
// column's Editor (or its own text box or drop-down list), resizes columns and raises the C1 events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
	public class C1FlexGrid : Control, ISupportInitialize
	{
		private const int ButtonWidth = 16;
		private const int CheckSize = 13;

		private readonly RowCollection rows;
		private readonly ColumnCollection cols;
		private readonly CellStyleCollection styles;
		private readonly CellRangeCollection mergedRanges;
		private readonly GridTree tree;
		private readonly VScrollBar vScroll = new VScrollBar();
		private readonly HScrollBar hScroll = new HScrollBar();
		private int row = -1, col = -1, rowSel = -1, colSel = -1;
		private bool redraw = true;
		private Control editor;
		private int editRow = -1, editCol = -1;
		private TextBox ownTextBox;
		private ComboBox ownComboBox;
		private Point mousePoint = new Point(-1, -1);
		private int resizingCol = -1, resizeStartX, resizeStartWidth;
		private bool selecting;
		private ScrollBars scrollBars = ScrollBars.Both;

		public C1FlexGrid()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;
			styles = new CellStyleCollection(this);
			rows = new RowCollection(this);
			cols = new ColumnCollection(this);
			mergedRanges = new CellRangeCollection(this);
			tree = new GridTree(this);
			vScroll.Dock = DockStyle.Right;
			hScroll.Dock = DockStyle.Bottom;
			vScroll.Visible = hScroll.Visible = false;
			vScroll.ValueChanged += (s, e) => OnScrolled();
			hScroll.ValueChanged += (s, e) => OnScrolled();
			Controls.Add(vScroll);
			Controls.Add(hScroll);
			AllowEditing = true;
			ShowButtons = ShowButtonsEnum.EditingAndCurrent;
			HighLight = HighLightEnum.Always;
			ExtendLastCol = false;
			row = rowSel = rows.Fixed < rows.Count ? rows.Fixed : -1;
			col = colSel = cols.Fixed < cols.Count ? cols.Fixed : -1;
		}

		#region Events
		public event EventHandler SelChange;
		public event EventHandler ChangeEdit;
		public event EventHandler LeaveCell;
		public event RowColEventHandler CellChanged;
		public event RowColEventHandler CellButtonClick;
		public event RowColEventHandler AfterEdit;
		public event RowColEventHandler BeforeEdit;
		public event RowColEventHandler StartEdit;
		public event RowColEventHandler AfterResizeColumn;
		public event RowColEventHandler AfterCollapse;
		public event RowColEventHandler LeaveEdit;
		public event RangeEventHandler AfterScroll;
		public event OwnerDrawCellEventHandler OwnerDrawCell;

		protected virtual void OnOwnerDrawCell(OwnerDrawCellEventArgs e)
		{
			if (OwnerDrawCell != null) OwnerDrawCell(this, e);
		}
		internal void RaiseAfterCollapse(int r)
		{
			if (AfterCollapse != null) AfterCollapse(this, new RowColEventArgs(r, tree.Column));
		}
		#endregion

		#region Properties
		public RowCollection Rows { get { return rows; } }
		public ColumnCollection Cols { get { return cols; } }
		public CellStyleCollection Styles { get { return styles; } }
		public CellRangeCollection MergedRanges { get { return mergedRanges; } }
		public GridTree Tree { get { return tree; } }
		/// <summary>
		/// Stored only: nothing here ever drags a column or row, whereas C1 lets column headers be
		/// dragged to move columns under its default setting.
		/// </summary>
		public AllowDraggingEnum AllowDragging { get; set; }
		public AllowMergingEnum AllowMerging { get; set; }
		/// <summary>
		/// Stored only, like ShowSort: a click on a column header here selects that column and
		/// never sorts, whereas C1 sorts by the column and shows a sort glyph when sorting is
		/// allowed.
		/// </summary>
		public AllowSortingEnum AllowSorting { get; set; }
		/// <summary>As in C1, columns can be resized with the mouse unless the form says otherwise.</summary>
		public AllowResizingEnum AllowResizing { get; set; } = AllowResizingEnum.Columns;
		public bool AllowEditing { get; set; }
		public bool AutoResize { get; set; }
		public bool ExtendLastCol { get; set; }
		public FocusRectEnum FocusRect { get; set; }
		public SelectionModeEnum SelectionMode { get; set; }
		public HighLightEnum HighLight { get; set; }
		public ShowButtonsEnum ShowButtons { get; set; }
		public bool ShowSort { get; set; }
		public ShowThemedHeadersEnum ShowThemedHeaders { get; set; }
		public DrawModeEnum DrawMode { get; set; }
		public ScrollFlags ScrollOptions { get; set; }
		public KeyActionEnum KeyActionEnter { get; set; }
		public DropModeEnum DropMode { get; set; }

		public ScrollBars ScrollBars
		{
			get { return scrollBars; }
			set { scrollBars = value; OnLayoutChanged(); }
		}

		/// <summary>The scroll bars shown now.</summary>
		public ScrollBars ScrollBarsVisible
		{
			get
			{
				if (vScroll.Visible && hScroll.Visible) return ScrollBars.Both;
				if (vScroll.Visible) return ScrollBars.Vertical;
				return hScroll.Visible ? ScrollBars.Horizontal : ScrollBars.None;
			}
		}

		/// <summary>Scroll offset, as C1 gives it: zero or negative.</summary>
		public Point ScrollPosition
		{
			get { return new Point(-hScroll.Value, -vScroll.Value); }
			set
			{
				hScroll.Value = Clamp(-value.X, 0, Math.Max(0, hScroll.Maximum - hScroll.LargeChange + 1));
				vScroll.Value = Clamp(-value.Y, 0, Math.Max(0, vScroll.Maximum - vScroll.LargeChange + 1));
			}
		}

		public bool Redraw
		{
			get { return redraw; }
			set { redraw = value; if (value) { UpdateScrollBars(); Invalidate(); } }
		}

		public int Row { get { return row; } set { Select(value, col); } }
		public int Col { get { return col; } set { Select(row, value); } }
		public int RowSel { get { return rowSel; } set { Select(row, col, value, colSel, true); } }
		public int ColSel { get { return colSel; } set { Select(row, col, rowSel, value, true); } }

		/// <summary>The selected range, normalized (r1 &lt;= r2, c1 &lt;= c2).</summary>
		public CellRange Selection
		{
			get
			{
				CellRange range = GetCellRange(Math.Min(row, rowSel), Math.Min(col, colSel), Math.Max(row, rowSel), Math.Max(col, colSel));
				if (row >= 0 && IsRowMode)
				{
					range.c1 = cols.Fixed;
					range.c2 = cols.Count - 1;
				}
				return range;
			}
		}

		public int MouseRow { get { return HitTest(mousePoint).Row; } }
		public int MouseCol { get { return HitTest(mousePoint).Column; } }

		/// <summary>The editor now shown, or null. Set while editing (StartEdit), it takes the shown editor's place.</summary>
		public Control Editor
		{
			get { return editor; }
			set
			{
				Control old = editor;
				if (old == null || value == null || value == old) return;
				old.TextChanged -= Editor_TextChanged;
				old.KeyDown -= Editor_KeyDown;
				old.Leave -= Editor_Leave;
				if (old is ComboBox) ((ComboBox)old).SelectedIndexChanged -= Editor_TextChanged;
				// the old editor only held the key that started the edit: it has nothing to check on leaving
				bool validates = old.CausesValidation;
				old.CausesValidation = false;
				old.Visible = false;
				editor = value;
				if (value.Parent != this) Controls.Add(value);
				value.Bounds = old.Bounds;
				if (!(old is ComboBox)) value.Text = old.Text;
				value.TextChanged += Editor_TextChanged;
				value.KeyDown += Editor_KeyDown;
				value.Leave += Editor_Leave;
				value.Visible = true;
				value.BringToFront();
				value.Focus();
				old.CausesValidation = validates;
				// typing goes on after the text the old editor had (the key that started the edit)
				TextBoxBase box = value as TextBoxBase;
				if (box != null) box.Select(box.Text.Length, 0);
			}
		}

		/// <summary>Style definitions "Name{BackColor:..;ForeColor:..;TextAlign:..;}" separated by tabs.</summary>
		public string StyleInfo
		{
			// Always empty in this stub, whereas C1 returns the definitions of all its styles, so
			// a value set and then read back is lost here.
			get { return string.Empty; }
			set
			{
				if (value == null) return;
				foreach (Match m in Regex.Matches(value, @"(\w+)\{([^}]*)\}"))
				{
					CellStyle style = styles.Add(m.Groups[1].Value);
					foreach (KeyValuePair<string, string> p in ParseProps(m.Groups[2].Value))
					{
						// Only these three properties are read; other C1 style elements, such as
						// Font, Border or Format, are skipped here without error.
						if (p.Key == "BackColor") style.BackColor = ColorTranslator.FromHtml(p.Value);
						else if (p.Key == "ForeColor") style.ForeColor = ColorTranslator.FromHtml(p.Value);
						else if (p.Key == "TextAlign") style.TextAlign = (TextAlignEnum)Enum.Parse(typeof(TextAlignEnum), p.Value);
					}
				}
				Invalidate();
			}
		}

		/// <summary>Column layout as in C1 designer resources: "count,fixed,...,Columns:0{Width:40;Caption:"No.";}\t1{...}".</summary>
		public string ColumnInfo
		{
			// Always empty in this stub, whereas C1 returns the current column layout in the
			// format the setter takes.
			get { return string.Empty; }
			set
			{
				if (value == null) return;
				string[] head = value.Split(new[] { "Columns:" }, 2, StringSplitOptions.None);
				string[] nums = head[0].Split(',');
				cols.Count = int.Parse(nums[0], CultureInfo.InvariantCulture);
				cols.Fixed = int.Parse(nums[1], CultureInfo.InvariantCulture);
				if (head.Length < 2) return;
				foreach (Match m in Regex.Matches(head[1], @"(\d+)\{([^}]*)\}"))
				{
					Column column = cols[int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture)];
					foreach (KeyValuePair<string, string> p in ParseProps(m.Groups[2].Value))
					{
						// Keys other than these, such as Format or TextAlign, are skipped here,
						// though C1 applies them to the column.
						switch (p.Key)
						{
							case "Width": column.Width = int.Parse(p.Value, CultureInfo.InvariantCulture); break;
							case "Name": column.Name = p.Value; break;
							case "DataType": column.DataType = Type.GetType(p.Value); break;
							case "Caption": if (rows.Fixed > 0) this[0, column.Index] = p.Value; break;
							case "ComboList": column.ComboList = p.Value; break;
							case "Visible": column.Visible = bool.Parse(p.Value); break;
							case "AllowEditing": column.AllowEditing = bool.Parse(p.Value); break;
							case "AllowResizing": column.AllowResizing = bool.Parse(p.Value); break;
						}
					}
				}
			}
		}

		private static IEnumerable<KeyValuePair<string, string>> ParseProps(string text)
		{
			foreach (Match m in Regex.Matches(text, "(\\w+):(\"[^\"]*\"|[^;]*);"))
				yield return new KeyValuePair<string, string>(m.Groups[1].Value, m.Groups[2].Value.Trim('"'));
		}
		#endregion

		#region Data
		public object this[int r, int c]
		{
			get
			{
				object value;
				if (rows[r].data.TryGetValue(cols[c], out value) && value != null) return value;
				// a scrolling cell of a bool column holds an unticked check box until it is set
				return IsBoolCell(r, c) ? (object)false : null;
			}
			set
			{
				// as C1 does, a scrolling cell keeps its value in its column's DataType when it converts
				Type type = cols[c].DataType;
				if (value != null && r >= rows.Fixed && type != null && type != typeof(string) && !type.IsInstanceOfType(value))
				{
					try { value = Convert.ChangeType(value, type, CultureInfo.CurrentCulture); }
					catch (Exception) { }
				}
				// CellChanged is raised when the cell's content changes, not when the same value is set again
				object old;
				bool changed = !rows[r].data.TryGetValue(cols[c], out old) || !Equals(old, value);
				rows[r].data[cols[c]] = value;
				if (changed && CellChanged != null) CellChanged(this, new RowColEventArgs(r, c));
				Invalidate();
			}
		}

		public object this[int r, string colName]
		{
			get { return this[r, cols[colName].Index]; }
			set { this[r, cols[colName].Index] = value; }
		}

		public string GetDataDisplay(int r, int c)
		{
			object value = this[r, c];
			IDictionary map = GetDataMap(r, c);
			if (map != null && value != null && map.Contains(value)) value = map[value];
			return value == null ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
		}

		private IDictionary GetDataMap(int r, int c)
		{
			CellStyle style = GetCellStyle(r, c);
			if (style != null && style.DataMap != null) return style.DataMap;
			return rows[r].DataMap ?? cols[c].DataMap;
		}

		public CellStyle GetCellStyle(int r, int c)
		{
			CellStyle style;
			return rows[r].styles.TryGetValue(cols[c], out style) ? style : null;
		}

		public void SetCellStyle(int r, int c, CellStyle style)
		{
			if (style == null) rows[r].styles.Remove(cols[c]); else rows[r].styles[cols[c]] = style;
			Invalidate();
		}

		/// <summary>The style the cell is drawn with: its own, its row's or column's, else Fixed or Normal.</summary>
		public CellStyle GetCellStyleDisplay(int r, int c)
		{
			CellStyle style = GetCellStyle(r, c) ?? rows[r].Style ?? cols[c].Style;
			CellStyle baseStyle = (r < rows.Fixed || c < cols.Fixed) ? styles["Fixed"] : styles["Normal"];
			CellStyle shown = new CellStyle(style == null ? baseStyle.Name : style.Name);
			shown.BackColor = style != null && !style.BackColor.IsEmpty ? style.BackColor : baseStyle.BackColor;
			shown.ForeColor = style != null && !style.ForeColor.IsEmpty ? style.ForeColor : baseStyle.ForeColor;
			shown.Font = (style != null ? style.Font : null) ?? baseStyle.Font ?? Font;
			shown.TextAlign = style != null ? style.TextAlign : cols[c].TextAlign;
			shown.DataMap = style != null ? style.DataMap : null;
			return shown;
		}

		/// <summary>A scrolling cell of a bool column: C1 shows its value as a check box.</summary>
		private bool IsBoolCell(int r, int c)
		{
			return r >= rows.Fixed && cols[c].DataType == typeof(bool);
		}

		/// <summary>The cell's check mark; a scrolling cell of a bool column shows its value as one, as in C1.</summary>
		public CheckEnum GetCellCheck(int r, int c)
		{
			CheckEnum check;
			if (IsBoolCell(r, c)) return Equals(this[r, c], true) ? CheckEnum.Checked : CheckEnum.Unchecked;
			return rows[r].checks.TryGetValue(cols[c], out check) ? check : CheckEnum.None;
		}

		public void SetCellCheck(int r, int c, CheckEnum check)
		{
			rows[r].checks[cols[c]] = check;
			Invalidate();
		}

		public CellRange GetCellRange(int r, int c)
		{
			return GetCellRange(r, c, r, c);
		}

		public CellRange GetCellRange(int r1, int c1, int r2, int c2)
		{
			CellRange range = new CellRange();
			range.r1 = r1; range.c1 = c1; range.r2 = r2; range.c2 = c2;
			range.grid = this;
			return range;
		}

		/// <summary>Sorts the scrollable rows by the values of a column.</summary>
		public void Sort(SortFlags flags, int c)
		{
			Column column = cols[c];
			List<Row> list = rows.items.GetRange(rows.Fixed, rows.Count - rows.Fixed);
			Comparison<Row> compare = (a, b) =>
			{
				object x, y;
				a.data.TryGetValue(column, out x);
				b.data.TryGetValue(column, out y);
				if (x == null || y == null) return x == null ? (y == null ? 0 : -1) : 1;
				int result = x is IComparable && x.GetType() == y.GetType() ? ((IComparable)x).CompareTo(y)
					: string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
				// Only Descending is read from flags; C1's IgnoreCase, AsDisplayed and UseColSort
				// flags change nothing here, so mapped cells sort by their stored value rather
				// than their shown text.
				return (flags & SortFlags.Descending) != 0 ? -result : result;
			};
			MergeSort(list, compare);
			for (int i = 0; i < list.Count; i++) rows.items[rows.Fixed + i] = list[i];
			Invalidate();
		}

		private static void MergeSort(List<Row> list, Comparison<Row> compare)
		{
			// stable sort, as the grid keeps the order of equal rows
			for (int i = 1; i < list.Count; i++)
			{
				Row item = list[i];
				int j = i - 1;
				while (j >= 0 && compare(list[j], item) > 0) { list[j + 1] = list[j]; j--; }
				list[j + 1] = item;
			}
		}
		#endregion

		#region Selection
		private bool IsRowMode
		{
			get { return SelectionMode == SelectionModeEnum.Row || SelectionMode == SelectionModeEnum.ListBox || SelectionMode == SelectionModeEnum.RowRange; }
		}

		public void Select(int r, int c)
		{
			Select(r, c, r, c, true);
		}

		public void Select(int r1, int c1, int r2, int c2)
		{
			Select(r1, c1, r2, c2, true);
		}

		public void Select(int r1, int c1, int r2, int c2, bool show)
		{
			FinishEditing(false);
			bool cellChanged = r1 != row || c1 != col;
			if (cellChanged && LeaveCell != null) LeaveCell(this, EventArgs.Empty);
			row = Clamp(r1, -1, rows.Count - 1);
			col = Clamp(c1, -1, cols.Count - 1);
			rowSel = Clamp(r2, -1, rows.Count - 1);
			colSel = Clamp(c2, -1, cols.Count - 1);
			// ListBox mode: the selected range's rows become the selected rows
			if (SelectionMode == SelectionModeEnum.ListBox)
				for (int r = rows.Fixed; r < rows.Count; r++) rows[r].Selected = row >= 0 && r >= Math.Min(row, rowSel) && r <= Math.Max(row, rowSel);
			if (show) ShowCell(rowSel, colSel);
			if (SelChange != null) SelChange(this, EventArgs.Empty);
			Invalidate();
		}

		private void ShowCell(int r, int c)
		{
			if (r < rows.Fixed || c < 0 || !redraw) return;
			Rectangle cell = GetCellRect(r, c, false);
			Rectangle area = ScrollArea();
			if (cell.Top < area.Top) vScroll.Value = Math.Max(0, vScroll.Value - (area.Top - cell.Top));
			else if (cell.Bottom > area.Bottom) vScroll.Value = Clamp(vScroll.Value + cell.Bottom - area.Bottom, 0, Math.Max(0, vScroll.Maximum - vScroll.LargeChange + 1));
			if (c < cols.Fixed) return;
			if (cell.Left < area.Left) hScroll.Value = Math.Max(0, hScroll.Value - (area.Left - cell.Left));
			else if (cell.Right > area.Right) hScroll.Value = Clamp(hScroll.Value + Math.Min(cell.Right - area.Right, cell.Left - area.Left), 0, Math.Max(0, hScroll.Maximum - hScroll.LargeChange + 1));
		}
		#endregion

		#region Layout
		internal void OnLayoutChanged()
		{
			if (rows == null || cols == null) return;
			if (row >= rows.Count) row = rowSel = rows.Count - 1;
			// the cursor stays out of the fixed rows when more rows become fixed
			if (row >= 0 && row < rows.Fixed && rows.Count > rows.Fixed) row = rowSel = rows.Fixed;
			if (col >= cols.Count) col = colSel = cols.Count - 1;
			if (row < 0 && rows.Count > rows.Fixed && cols.Count > cols.Fixed) { row = rowSel = rows.Fixed; col = colSel = cols.Fixed; }
			if (redraw) UpdateScrollBars();
			Invalidate();
		}

		internal void UpdateTreeVisibility()
		{
			List<int> collapsedLevels = new List<int>();
			foreach (Row r in rows)
			{
				while (collapsedLevels.Count > 0 && (r.level < 0 || r.level <= collapsedLevels[collapsedLevels.Count - 1]))
					collapsedLevels.RemoveAt(collapsedLevels.Count - 1);
				r.collapsedHidden = collapsedLevels.Count > 0;
				if (r.IsNode && r.Collapsed && !r.collapsedHidden) collapsedLevels.Add(r.level);
			}
			OnLayoutChanged();
		}

		private int FixedHeight() { int h = 0; for (int r = 0; r < rows.Fixed && r < rows.Count; r++) h += rows[r].HeightDisplay; return h; }
		private int FixedWidth() { int w = 0; for (int c = 0; c < cols.Fixed && c < cols.Count; c++) w += cols[c].WidthDisplay; return w; }

		private Rectangle ScrollArea()
		{
			Rectangle client = ClientArea();
			return Rectangle.FromLTRB(client.Left + FixedWidth(), client.Top + FixedHeight(), client.Right, client.Bottom);
		}

		private Rectangle ClientArea()
		{
			Rectangle r = ClientRectangle;
			if (vScroll.Visible) r.Width -= vScroll.Width;
			if (hScroll.Visible) r.Height -= hScroll.Height;
			return r;
		}

		private void UpdateScrollBars()
		{
			if (rows == null || cols == null) return;
			int totalH = 0, totalW = 0;
			foreach (Row r in rows) totalH += r.HeightDisplay;
			foreach (Column c in cols) totalW += c.WidthDisplay;
			bool always = (ScrollOptions & ScrollFlags.AlwaysVisible) != 0;
			bool wantV = (scrollBars & ScrollBars.Vertical) != 0 && (always || totalH > ClientSize.Height);
			bool wantH = (scrollBars & ScrollBars.Horizontal) != 0 && totalW > ClientSize.Width - (wantV ? vScroll.Width : 0);
			vScroll.Visible = wantV;
			hScroll.Visible = wantH;
			Rectangle area = ScrollArea();
			SetBar(vScroll, totalH - FixedHeight(), area.Height);
			SetBar(hScroll, totalW - FixedWidth(), area.Width);
		}

		private static void SetBar(ScrollBar bar, int total, int page)
		{
			page = Math.Max(1, page);
			bar.Minimum = 0;
			bar.Maximum = Math.Max(0, total - 1);
			bar.LargeChange = page;
			bar.SmallChange = 16;
			bar.Value = Clamp(bar.Value, 0, Math.Max(0, total - page));
		}

		private void OnScrolled()
		{
			FinishEditing(false);
			// Both ranges are the current selection here, whereas C1 passes the visible ranges
			// from before and after the scroll.
			if (AfterScroll != null) AfterScroll(this, new RangeEventArgs(Selection, Selection));
			Invalidate();
		}

		private bool enabledShown = true;

		/// <summary>As on Windows, EnabledChanged comes when the grid's usable state changes; Mono raises it again when the
		/// grid's own flag changes under a disabled parent (the grid would then take its blanked cells for its data).</summary>
		protected override void OnEnabledChanged(EventArgs e)
		{
			if (Enabled == enabledShown) return;
			enabledShown = Enabled;
			base.OnEnabledChanged(e);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (redraw) UpdateScrollBars();
			Invalidate();
		}

		/// <summary>Bounds of a cell in client coordinates (not merged).</summary>
		public Rectangle GetCellRect(int r, int c, bool show)
		{
			if (show) ShowCell(r, c);
			int x = 0, y = 0;
			for (int i = 0; i < c; i++) x += cols[i].WidthDisplay;
			for (int i = 0; i < r; i++) y += rows[i].HeightDisplay;
			if (c >= cols.Fixed) x -= hScroll.Value;
			if (r >= rows.Fixed) y -= vScroll.Value;
			int w = cols[c].WidthDisplay;
			if (ExtendLastCol && c == LastVisibleCol()) w = Math.Max(w, ClientArea().Right - x);
			return new Rectangle(x, y, w, rows[r].HeightDisplay);
		}

		private int LastVisibleCol()
		{
			for (int c = cols.Count - 1; c >= 0; c--) if (cols[c].Visible) return c;
			return -1;
		}

		private Rectangle GetMergedRect(int r, int c, out CellRange? merged)
		{
			// Only Custom merges cells in this stub; C1's other merge modes, which join
			// neighbouring cells holding equal values, leave every cell unmerged here.
			merged = AllowMerging == AllowMergingEnum.Custom ? mergedRanges.Find(r, c) : null;
			if (merged == null) return GetCellRect(r, c, false);
			CellRange m = merged.Value;
			// a merged range reaching past the grid's rows or columns is drawn up to the last one
			return Rectangle.Union(GetCellRect(Math.Min(m.r1, m.r2), Math.Min(m.c1, m.c2), false),
				GetCellRect(Math.Min(Math.Max(m.r1, m.r2), rows.Count - 1), Math.Min(Math.Max(m.c1, m.c2), cols.Count - 1), false));
		}

		public HitTestInfo HitTest()
		{
			return HitTest(PointToClient(MousePosition));
		}

		private HitTestInfo HitTest(Point p)
		{
			if (!ClientArea().Contains(p)) return new HitTestInfo(-1, -1);
			int hitRow = -1, hitCol = -1;
			for (int r = 0, top = 0; r < rows.Count && hitRow < 0; r++)
			{
				if (r == rows.Fixed) top -= vScroll.Value;
				Rectangle rect = new Rectangle(0, top, 0, rows[r].HeightDisplay);
				top += rect.Height;
				if (rect.Height == 0) continue;
				if (p.Y >= rect.Top && p.Y < rect.Bottom && (r < rows.Fixed || p.Y >= FixedHeight())) hitRow = r;
			}
			for (int c = 0; c < cols.Count && hitCol < 0; c++)
			{
				if (!cols[c].Visible) continue;
				Rectangle rect = GetCellRect(0, c, false);
				if (p.X >= rect.Left && p.X < rect.Right && (c < cols.Fixed || p.X >= FixedWidth())) hitCol = c;
			}
			return new HitTestInfo(hitRow, hitCol);
		}
		#endregion

		#region Painting
		protected override void OnPaint(PaintEventArgs e)
		{
			if (!redraw) return;
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			Rectangle client = ClientArea();
			Rectangle area = ScrollArea();
			// scrollable cells, then fixed columns, fixed rows and the corner on top of them
			PaintCells(g, rows.Fixed, rows.Count, cols.Fixed, cols.Count, area);
			PaintCells(g, rows.Fixed, rows.Count, 0, cols.Fixed, Rectangle.FromLTRB(client.Left, area.Top, area.Left, client.Bottom));
			PaintCells(g, 0, rows.Fixed, cols.Fixed, cols.Count, Rectangle.FromLTRB(area.Left, client.Top, client.Right, area.Top));
			PaintCells(g, 0, rows.Fixed, 0, cols.Fixed, Rectangle.FromLTRB(client.Left, client.Top, area.Left, area.Top));
		}

		private void PaintCells(Graphics g, int firstRow, int lastRow, int firstCol, int lastCol, Rectangle clip)
		{
			g.SetClip(clip);
			HashSet<string> done = new HashSet<string>();
			// rows go down the grid: their tops are summed as they come (a grid of 10000 rows paints at once)
			int top = firstRow >= rows.Fixed ? -vScroll.Value : 0;
			for (int r = 0; r < firstRow && r < rows.Count; r++) top += rows[r].HeightDisplay;
			for (int r = firstRow; r < lastRow && r < rows.Count; r++)
			{
				Rectangle rowRect = new Rectangle(0, top, 0, rows[r].HeightDisplay);
				top += rowRect.Height;
				if (rowRect.Height == 0) continue;
				if (rowRect.Top > clip.Bottom) break;
				if (rowRect.Bottom < clip.Top) continue;
				for (int c = firstCol; c < lastCol && c < cols.Count; c++)
				{
					if (!cols[c].Visible) continue;
					CellRange? merged;
					Rectangle rect = GetMergedRect(r, c, out merged);
					if (merged != null)
					{
						string key = merged.Value.r1 + "," + merged.Value.c1;
						if (!done.Add(key)) continue;
						PaintCell(g, Math.Min(merged.Value.r1, merged.Value.r2), Math.Min(merged.Value.c1, merged.Value.c2), rect);
					}
					else
					{
						PaintCell(g, r, c, rect);
					}
				}
			}
			g.ResetClip();
		}

		private void PaintCell(Graphics g, int r, int c, Rectangle rect)
		{
			CellStyle style = GetCellStyleDisplay(r, c);
			bool isFixed = r < rows.Fixed || c < cols.Fixed;
			bool highlighted = !isFixed && HighLight != HighLightEnum.Never && (HighLight == HighLightEnum.Always || Focused)
				&& (Selection.Contains(r, c) || rows[r].Selected) && !(r == row && c == col && !IsRowMode && Selection.r1 == Selection.r2 && Selection.c1 == Selection.c2);
			Color back = highlighted ? styles["Highlight"].BackColor : style.BackColor;
			Color fore = highlighted ? styles["Highlight"].ForeColor : style.ForeColor;
			using (SolidBrush b = new SolidBrush(back)) g.FillRectangle(b, rect);
			using (Pen p = new Pen(isFixed ? SystemColors.ControlDark : SystemColors.ControlLight))
				g.DrawRectangle(p, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);

			Rectangle text = Rectangle.FromLTRB(rect.Left + 2, rect.Top, rect.Right - 2, rect.Bottom);
			if (c == tree.Column && rows[r].IsNode)
			{
				int indent = rows[r].level * tree.Indent;
				if (rows[r].Node.Children > 0)
				{
					Rectangle box = new Rectangle(text.Left + indent, rect.Top + (rect.Height - 9) / 2, 8, 8);
					g.DrawRectangle(SystemPens.ControlDark, box);
					g.DrawLine(SystemPens.ControlText, box.Left + 2, box.Top + 4, box.Right - 2, box.Top + 4);
					if (rows[r].Collapsed) g.DrawLine(SystemPens.ControlText, box.Left + 4, box.Top + 2, box.Left + 4, box.Bottom - 2);
				}
				text.X += indent + tree.Indent;
				text.Width -= indent + tree.Indent;
			}
			CheckEnum check = GetCellCheck(r, c);
			if (check != CheckEnum.None)
			{
				ButtonState state = check == CheckEnum.Checked || check == CheckEnum.TSChecked ? ButtonState.Checked : ButtonState.Normal;
				if (check == CheckEnum.Grayed) state |= ButtonState.Inactive;
				ControlPaint.DrawCheckBox(g, new Rectangle(text.Left, rect.Top + (rect.Height - CheckSize) / 2, CheckSize, CheckSize), state | ButtonState.Flat);
				text.X += CheckSize + 2;
				text.Width -= CheckSize + 2;
			}
			// Fixed cells raise no OwnerDrawCell here, though C1 raises it for them too, and only
			// the Image the handler sets is read back afterwards.
			if (DrawMode == DrawModeEnum.OwnerDraw && !isFixed)
			{
				OwnerDrawCellEventArgs args = new OwnerDrawCellEventArgs(r, c);
				OnOwnerDrawCell(args);
				if (args.Image != null)
				{
					g.DrawImage(args.Image, text.Left, rect.Top + (rect.Height - args.Image.Height) / 2, args.Image.Width, args.Image.Height);
					text.X += args.Image.Width + 2;
					text.Width -= args.Image.Width + 2;
				}
			}
			if (HasButton(r, c))
			{
				Rectangle button = ButtonRect(rect);
				ControlPaint.DrawButton(g, button, ButtonState.Normal);
				TextRenderer.DrawText(g, "...", Font, button, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
				text.Width -= ButtonWidth;
			}
			TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
			// Only RightCenter and CenterCenter change the drawing; every other value, such as
			// RightTop or the General ones that right-align numbers in C1, draws left-aligned and
			// vertically centered here.
			if (style.TextAlign == TextAlignEnum.RightCenter) flags |= TextFormatFlags.Right;
			else if (style.TextAlign == TextAlignEnum.CenterCenter) flags |= TextFormatFlags.HorizontalCenter;
			TextRenderer.DrawText(g, isFixed || !IsBoolCell(r, c) ? GetDataDisplay(r, c) : string.Empty, style.Font, text, fore, flags);
			if (r == row && c == col && Focused && FocusRect != FocusRectEnum.None && !isFixed)
				ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(rect, -1, -1));
		}

		private bool HasButton(int r, int c)
		{
			if (r < rows.Fixed || c < cols.Fixed || cols[c].ComboList != "...") return false;
			switch (ShowButtons)
			{
				case ShowButtonsEnum.Always: return true;
				case ShowButtonsEnum.Never: return false;
				case ShowButtonsEnum.WhenFocused: return Focused && r == row && c == col;
				default: return r == row && c == col;
			}
		}

		private static Rectangle ButtonRect(Rectangle cell)
		{
			return new Rectangle(cell.Right - ButtonWidth - 1, cell.Top + 1, ButtonWidth, cell.Height - 2);
		}
		#endregion

		#region Mouse and keys
		protected override void OnMouseMove(MouseEventArgs e)
		{
			mousePoint = e.Location;
			if (resizingCol >= 0)
			{
				cols[resizingCol].Width = Math.Max(1, resizeStartWidth + e.X - resizeStartX);
				UpdateScrollBars();
				Invalidate();
			}
			else if (selecting && e.Button == MouseButtons.Left)
			{
				HitTestInfo hit = HitTest(e.Location);
				if (hit.Row >= rows.Fixed && hit.Column >= cols.Fixed && (hit.Row != rowSel || hit.Column != colSel))
					Select(row, col, hit.Row, hit.Column, true);
			}
			else
			{
				Cursor = ColumnBorderAt(e.Location) >= 0 ? Cursors.VSplit : Cursors.Default;
			}
			base.OnMouseMove(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			mousePoint = new Point(-1, -1);
			base.OnMouseLeave(e);
		}

		private int ColumnBorderAt(Point p)
		{
			// Any value but None lets column borders in the fixed rows be dragged, Rows included,
			// and row borders are never resizable; in C1, Rows resizes only rows and Both resizes
			// rows and columns.
			if (AllowResizing == AllowResizingEnum.None || p.Y >= FixedHeight()) return -1;
			for (int c = 0; c < cols.Count; c++)
			{
				if (!cols[c].Visible || !cols[c].AllowResizing) continue;
				Rectangle rect = GetCellRect(0, c, false);
				if (Math.Abs(p.X - rect.Right) <= 2) return c;
			}
			return -1;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			mousePoint = e.Location;
			Focus();
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left) return;
			int border = ColumnBorderAt(e.Location);
			if (border >= 0)
			{
				resizingCol = border;
				resizeStartX = e.X;
				resizeStartWidth = cols[border].WidthDisplay;
				return;
			}
			HitTestInfo hit = HitTest(e.Location);
			if (hit.Row < 0 || hit.Column < 0) return;
			bool shift = (ModifierKeys & Keys.Shift) != 0;
			if (hit.Row >= rows.Fixed && hit.Column < cols.Fixed)
			{
				// row header: whole rows
				Select(shift ? row : hit.Row, cols.Fixed, hit.Row, cols.Count - 1, true);
				return;
			}
			if (hit.Row < rows.Fixed && hit.Column >= cols.Fixed)
			{
				// column header: whole columns
				Select(rows.Fixed, shift ? col : hit.Column, rows.Count - 1, hit.Column, true);
				return;
			}
			if (hit.Row < rows.Fixed || hit.Column < cols.Fixed) return;
			Rectangle rect = GetCellRect(hit.Row, hit.Column, false);
			if (hit.Column == tree.Column && rows[hit.Row].IsNode && e.X < rect.Left + 2 + (rows[hit.Row].level + 1) * tree.Indent)
			{
				Node node = rows[hit.Row].Node;
				node.Collapsed = !node.Collapsed;
				return;
			}
			if ((ModifierKeys & Keys.Control) != 0 && SelectionMode == SelectionModeEnum.ListBox)
			{
				rows[hit.Row].Selected = !rows[hit.Row].Selected;
				return;
			}
			if (shift) Select(row, col, hit.Row, hit.Column, true);
			else Select(hit.Row, hit.Column);
			selecting = true;
			if (HasButton(hit.Row, hit.Column) && ButtonRect(rect).Contains(e.Location))
			{
				selecting = false;
				if (CellButtonClick != null) CellButtonClick(this, new RowColEventArgs(hit.Row, hit.Column));
				return;
			}
			CheckEnum check = GetCellCheck(hit.Row, hit.Column);
			if (check != CheckEnum.None && CanEdit(hit.Row, hit.Column) && e.X < rect.Left + 2 + CheckSize + 2 + (hit.Column == tree.Column && rows[hit.Row].IsNode ? (rows[hit.Row].level + 1) * tree.Indent : 0))
				ToggleCheck(hit.Row, hit.Column);
		}

		/// <summary>A click on a check box or Space on its cell: ticks or unticks it (a bool column's cell through its value).</summary>
		private void ToggleCheck(int r, int c)
		{
			RowColEventArgs before = new RowColEventArgs(r, c);
			if (BeforeEdit != null) BeforeEdit(this, before);
			if (before.Cancel) return;
			CheckEnum check = GetCellCheck(r, c);
			bool on = check == CheckEnum.Checked || check == CheckEnum.TSChecked;
			if (IsBoolCell(r, c)) this[r, c] = !on;
			else
			{
				SetCellCheck(r, c, check == CheckEnum.TSChecked || check == CheckEnum.TSUnchecked
					? (on ? CheckEnum.TSUnchecked : CheckEnum.TSChecked) : (on ? CheckEnum.Unchecked : CheckEnum.Checked));
				if (CellChanged != null) CellChanged(this, new RowColEventArgs(r, c));
			}
			if (AfterEdit != null) AfterEdit(this, new RowColEventArgs(r, c));
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (resizingCol >= 0)
			{
				int resized = resizingCol;
				resizingCol = -1;
				if (AfterResizeColumn != null) AfterResizeColumn(this, new RowColEventArgs(-1, resized));
			}
			selecting = false;
			base.OnMouseUp(e);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			HitTestInfo hit = HitTest(mousePoint);
			if (hit.Row == row && hit.Column == col) StartEditing(null);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			if (vScroll.Visible)
				vScroll.Value = Clamp(vScroll.Value - e.Delta / 120 * 3 * rows.DefaultSize, 0, Math.Max(0, vScroll.Maximum - vScroll.LargeChange + 1));
			base.OnMouseWheel(e);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.Enter: case Keys.F2:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled || row < 0 || col < 0) return;
			int dr = 0, dc = 0;
			switch (e.KeyCode)
			{
				case Keys.Up: dr = -1; break;
				case Keys.Down: dr = 1; break;
				case Keys.Left: dc = -1; break;
				case Keys.Right: dc = 1; break;
				case Keys.F2: StartEditing(null); return;
				case Keys.Enter:
					// Every value but None moves down one row here, whereas C1's MoveAcross values
					// move to the next column instead.
					if (KeyActionEnter != KeyActionEnum.None) dr = 1;
					break;
				default: return;
			}
			int r = NextVisible(e.Shift ? rowSel : row, dr, true);
			int c = NextVisible(e.Shift ? colSel : col, dc, false);
			if (e.Shift) Select(row, col, r, c, true); else Select(r, c);
			e.Handled = true;
		}

		private int NextVisible(int index, int step, bool isRow)
		{
			if (step == 0) return index;
			int count = isRow ? rows.Count : cols.Count;
			int first = isRow ? rows.Fixed : cols.Fixed;
			for (int i = index + step; i >= first && i < count; i += step)
				if (isRow ? rows[i].HeightDisplay > 0 : cols[i].Visible) return i;
			return index;
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (!e.Handled && !char.IsControl(e.KeyChar) && editor == null)
			{
				if (e.KeyChar == ' ' && row >= 0 && col >= 0 && GetCellCheck(row, col) != CheckEnum.None && CanEdit(row, col)) ToggleCheck(row, col);
				else StartEditing(e.KeyChar.ToString());
				e.Handled = true;
			}
		}

		protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
		protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
		#endregion

		#region Editing
		private bool CanEdit(int r, int c)
		{
			return r >= rows.Fixed && c >= cols.Fixed && AllowEditing && rows[r].AllowEditing && cols[c].AllowEditing && cols[c].ComboList != "...";
		}

		/// <summary>Makes the cell current and shows its editor.</summary>
		public bool StartEditing(int r, int c)
		{
			Select(r, c);
			return StartEditing(null);
		}

		/// <summary>Shows the editor over the current cell, starting with the given text (or the cell's).</summary>
		private bool StartEditing(string startText)
		{
			int r = row, c = col;
			if (editor != null || r < 0 || c < 0 || !CanEdit(r, c) || GetCellCheck(r, c) != CheckEnum.None) return false;
			RowColEventArgs before = new RowColEventArgs(r, c);
			if (BeforeEdit != null) BeforeEdit(this, before);
			if (before.Cancel) return false;
			IDictionary map = GetDataMap(r, c);
			string list = cols[c].ComboList;
			Control ed = cols[c].Editor;
			if (ed == null && (map != null || (list != null && list.Contains("|"))))
			{
				// Always a DropDownList here, whereas C1 gives an editable combo when the list
				// starts with '|' and a '...' button for '|...', which this stub instead splits
				// into the two items "" and "...".
				if (ownComboBox == null) ownComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
				ownComboBox.Items.Clear();
				if (map != null) foreach (DictionaryEntry entry in map) ownComboBox.Items.Add(new ListItem(entry.Key, Convert.ToString(entry.Value)));
				else foreach (string item in list.Split('|')) ownComboBox.Items.Add(new ListItem(item, item));
				ed = ownComboBox;
			}
			else if (ed == null)
			{
				if (ownTextBox == null) ownTextBox = new TextBox { BorderStyle = BorderStyle.None };
				ed = ownTextBox;
			}
			editor = ed;
			editRow = r;
			editCol = c;
			if (ed.Parent != this) Controls.Add(ed);
			Rectangle rect = GetCellRect(r, c, true);
			rect.Intersect(ClientArea());
			ed.Bounds = rect;
			ComboBox combo = ed as ComboBox;
			if (combo != null && combo.DropDownStyle == ComboBoxStyle.DropDownList)
			{
				foreach (ListItem item in combo.Items) if (Equals(item.Key, this[r, c]) || item.Text == GetDataDisplay(r, c)) combo.SelectedItem = item;
			}
			else
			{
				ed.Text = startText ?? Convert.ToString(this[r, c], CultureInfo.CurrentCulture);
				TextBoxBase box = ed as TextBoxBase;
				if (box != null) box.SelectionStart = ed.Text.Length;
			}
			ed.TextChanged += Editor_TextChanged;
			ed.KeyDown += Editor_KeyDown;
			ed.Leave += Editor_Leave;
			if (combo != null) combo.SelectedIndexChanged += Editor_TextChanged;
			ed.Visible = true;
			ed.BringToFront();
			ed.Focus();
			if (StartEdit != null) StartEdit(this, new RowColEventArgs(r, c));
			return true;
		}

		private void Editor_TextChanged(object sender, EventArgs e)
		{
			if (ChangeEdit != null) ChangeEdit(this, EventArgs.Empty);
		}

		private void Editor_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter) { FinishEditing(false); Focus(); e.Handled = true; }
			else if (e.KeyCode == Keys.Escape) { FinishEditing(true); Focus(); e.Handled = true; }
		}

		// the editor takes Enter and Esc before the form's OK and Cancel buttons (dialog keys pass through the grid)
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (editor == null || (keyData != Keys.Enter && keyData != Keys.Escape)) return base.ProcessDialogKey(keyData);
			Editor_KeyDown(editor, new KeyEventArgs(keyData));
			return true;
		}

		private void Editor_Leave(object sender, EventArgs e)
		{
			FinishEditing(false);
		}

		/// <summary>Hides the editor; unless cancel, the edited value goes into the cell.</summary>
		public void FinishEditing(bool cancel)
		{
			bool save = !cancel;
			Control ed = editor;
			if (ed == null) return;
			int r = editRow, c = editCol;
			ed.TextChanged -= Editor_TextChanged;
			ed.KeyDown -= Editor_KeyDown;
			ed.Leave -= Editor_Leave;
			ComboBox combo = ed as ComboBox;
			if (combo != null) combo.SelectedIndexChanged -= Editor_TextChanged;
			if (LeaveEdit != null) LeaveEdit(this, new RowColEventArgs(r, c));
			if (save)
			{
				object value = ed.Text;
				if (combo != null && combo.SelectedItem is ListItem) value = ((ListItem)combo.SelectedItem).Key;
				else if (cols[c].DataType != null && cols[c].DataType != typeof(string))
				{
					try { value = Convert.ChangeType(ed.Text, cols[c].DataType, CultureInfo.CurrentCulture); }
					catch (Exception) { value = this[r, c]; }
				}
				if (!Equals(value, this[r, c])) this[r, c] = value;
				if (AfterEdit != null) AfterEdit(this, new RowColEventArgs(r, c));
			}
			editor = null;
			ed.Visible = false;
			Invalidate();
		}

		private class ListItem
		{
			public ListItem(object key, string text) { Key = key; Text = text; }
			public object Key { get; private set; }
			public string Text { get; private set; }
			public override string ToString() { return Text; }
		}
		#endregion

		public void BeginInit() { }
		public void EndInit() { OnLayoutChanged(); }

		private static int Clamp(int value, int min, int max)
		{
			return value < min ? min : (value > max ? max : value);
		}
	}
}
