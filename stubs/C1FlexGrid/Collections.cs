// Stands in for ComponentOne C1FlexGrid (C1.Win.C1FlexGrid): cell styles, rows, columns, tree nodes and
// their collections. Cell values, styles and check marks are kept on the Row, so they move with it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
	public class CellBorder
	{
		public int Width { get; set; }
	}

	/// <summary>Named cell style; empty colors and a null font are taken from the "Normal" style.</summary>
	public class CellStyle
	{
		internal CellStyle(string name) { Name = name; Margins = new Margins(1, 1, 1, 1); Border = new CellBorder { Width = 1 }; }
		public string Name { get; private set; }
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		private Font font;
		internal CellStyleCollection owner;
		/// <summary>A style's own font, else the "Normal" style's, else the grid's.</summary>
		public Font Font
		{
			get { return font ?? (owner == null ? null : Name != "Normal" && owner["Normal"].Font != null ? owner["Normal"].Font : owner.grid.Font); }
			set { font = value; }
		}
		public Type DataType { get; set; }
		public IDictionary DataMap { get; set; }
		public TextAlignEnum TextAlign { get; set; }
		public Margins Margins { get; private set; }
		public CellBorder Border { get; private set; }
	}

	public class CellStyleCollection
	{
		private readonly Dictionary<string, CellStyle> map = new Dictionary<string, CellStyle>(StringComparer.OrdinalIgnoreCase);

		internal readonly Control grid;

		internal CellStyleCollection(Control grid)
		{
			this.grid = grid;
			// This stub creates only the Normal, Fixed and Highlight styles. The real C1FlexGrid
			// collection also has built-in styles such as Alternate, Focus, Editor and EmptyArea,
			// which here are missing, so the indexer gives null for them.
			Add("Normal").BackColor = SystemColors.Window;
			this["Normal"].ForeColor = SystemColors.WindowText;
			Add("Fixed").BackColor = SystemColors.Control;
			this["Fixed"].ForeColor = SystemColors.ControlText;
			Add("Highlight").BackColor = SystemColors.Highlight;
			this["Highlight"].ForeColor = SystemColors.HighlightText;
		}

		public CellStyle this[string name]
		{
			get { CellStyle s; return map.TryGetValue(name, out s) ? s : null; }
		}

		public CellStyle Add(string name)
		{
			CellStyle s = this[name];
			if (s == null)
			{
				s = new CellStyle(name);
				s.owner = this;
				map[name] = s;
			}
			return s;
		}
	}

	/// <summary>Members shared by rows and columns.</summary>
	public abstract class RowCol
	{
		internal C1FlexGrid grid;
		private bool visible = true;
		private bool selected;

		public bool Visible
		{
			get { return visible; }
			set { visible = value; if (grid != null) grid.Invalidate(); }
		}
		public bool Selected
		{
			get { return selected; }
			set { selected = value; if (grid != null) grid.Invalidate(); }
		}
		public CellStyle Style { get; set; }
		public bool AllowEditing { get; set; } = true;
		public object UserData { get; set; }
		public Type DataType { get; set; }
		public IDictionary DataMap { get; set; }
		/// <summary>Control used to edit the cells; null means the grid's own text box (or list for a DataMap).</summary>
		public Control Editor { get; set; }
		/// <summary>"..." gives a button in the cell; "a|b|c" gives a drop-down list.</summary>
		public string ComboList { get; set; }
		public string Name { get; set; }
		public abstract int Index { get; }
	}

	public class Row : RowCol
	{
		internal readonly Dictionary<Column, object> data = new Dictionary<Column, object>();
		internal readonly Dictionary<Column, CellStyle> styles = new Dictionary<Column, CellStyle>();
		internal readonly Dictionary<Column, CheckEnum> checks = new Dictionary<Column, CheckEnum>();
		internal int level = -1;
		internal bool collapsedHidden;
		private bool collapsed;

		public override int Index { get { return grid.Rows.IndexOf(this); } }
		/// <summary>Height in pixels; -1 uses Rows.DefaultSize.</summary>
		public int Height { get; set; } = -1;
		public int HeightDisplay { get { return Visible && !collapsedHidden ? (Height < 0 ? grid.Rows.DefaultSize : Height) : 0; } }

		public object this[int col]
		{
			get { return grid[Index, col]; }
			set { grid[Index, col] = value; }
		}
		public object this[string colName]
		{
			get { return grid[Index, colName]; }
			set { grid[Index, colName] = value; }
		}

		public bool IsNode
		{
			get { return level >= 0; }
			set { level = value ? Math.Max(level, 0) : -1; grid.Invalidate(); }
		}
		public Node Node { get { return IsNode ? new Node(this) : null; } }

		internal bool Collapsed
		{
			get { return collapsed; }
			set { collapsed = value; grid.UpdateTreeVisibility(); }
		}
	}

	public class Column : RowCol
	{
		public override int Index { get { return grid.Cols.IndexOf(this); } }
		/// <summary>Width in pixels; -1 uses Cols.DefaultSize.</summary>
		public int Width { get; set; } = -1;
		public int WidthDisplay { get { return Visible ? (Width < 0 ? grid.Cols.DefaultSize : Width) : 0; } }
		public bool AllowResizing { get; set; } = true;
		public TextAlignEnum TextAlign { get; set; }
		/// <summary>Left of the column, from the left of the first column.</summary>
		public int Left { get { int x = 0; for (int c = 0; c < Index; c++) x += grid.Cols[c].WidthDisplay; return x; } }
		public int Right { get { return Left + WidthDisplay; } }

		public object this[int row]
		{
			get { return grid[row, Index]; }
			set { grid[row, Index] = value; }
		}
	}

	public abstract class RowColCollection<T> : IEnumerable<T> where T : RowCol
	{
		internal readonly List<T> items = new List<T>();
		internal readonly C1FlexGrid grid;
		private int fixedCount = 1;

		internal RowColCollection(C1FlexGrid grid, int count) { this.grid = grid; Count = count; }

		protected abstract T Create();

		public T this[int index] { get { return items[index]; } }

		public int Count
		{
			get { return items.Count; }
			set
			{
				while (items.Count < value) { T item = Create(); item.grid = grid; items.Add(item); }
				if (items.Count > value) items.RemoveRange(value, items.Count - value);
				grid.OnLayoutChanged();
			}
		}

		public int Fixed
		{
			get { return fixedCount; }
			set { fixedCount = value; if (Count < value) Count = value; grid.OnLayoutChanged(); }
		}

		public int DefaultSize { get; set; }

		public int IndexOf(T item) { return items.IndexOf(item); }

		internal void Insert(int index, T item) { item.grid = grid; items.Insert(index, item); grid.OnLayoutChanged(); }
		internal void RemoveAt(int index) { items.RemoveAt(index); grid.OnLayoutChanged(); }

		public IEnumerator<T> GetEnumerator() { return items.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
	}

	public class RowCollection : RowColCollection<Row>
	{
		internal RowCollection(C1FlexGrid grid) : base(grid, 50) { DefaultSize = 17; }
		protected override Row Create() { return new Row(); }

		public Row Add()
		{
			Row row = Create();
			Insert(Count, row);
			return row;
		}
	}

	public class ColumnCollection : RowColCollection<Column>
	{
		internal ColumnCollection(C1FlexGrid grid) : base(grid, 10) { DefaultSize = 75; }
		protected override Column Create() { return new Column(); }

		public Column this[string name]
		{
			get { return items.Find(c => c.Name == name); }
		}
	}

	public class CellRangeCollection : IEnumerable<CellRange>
	{
		private readonly List<CellRange> items = new List<CellRange>();
		private readonly C1FlexGrid grid;
		internal CellRangeCollection(C1FlexGrid grid) { this.grid = grid; }

		public int Count { get { return items.Count; } }
		public CellRange this[int index] { get { return items[index]; } }
		public void Add(CellRange range) { items.Add(range); grid.Invalidate(); }
		public void Clear() { items.Clear(); grid.Invalidate(); }

		internal CellRange? Find(int r, int c)
		{
			foreach (CellRange range in items) if (range.Contains(r, c)) return range;
			return null;
		}

		public IEnumerator<CellRange> GetEnumerator() { return items.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
	}

	/// <summary>Outline settings: the column that shows the tree, the indent per level.</summary>
	public class GridTree
	{
		private readonly C1FlexGrid grid;
		internal GridTree(C1FlexGrid grid) { this.grid = grid; Column = -1; Indent = 12; }
		public int Column { get; set; }
		public int Indent { get; set; }
		public TreeStyleFlags Style { get; set; }
	}

	/// <summary>Tree node: a row with a level; its children are the rows below it with a deeper level.</summary>
	public class Node
	{
		private readonly Row row;
		internal Node(Row row) { this.row = row; }

		public Row Row { get { return row; } }

		public int Level
		{
			get { return row.level; }
			set { row.level = value; row.grid.UpdateTreeVisibility(); }
		}

		/// <summary>Number of direct children.</summary>
		public int Children
		{
			get
			{
				int count = 0;
				int end = LastRow();
				for (int r = row.Index + 1; r <= end; r++) if (row.grid.Rows[r].level == row.level + 1) count++;
				return count;
			}
		}

		public bool Collapsed
		{
			get { return row.Collapsed; }
			set
			{
				if (row.Collapsed == value) return;
				row.Collapsed = value;
				row.grid.RaiseAfterCollapse(row.Index);
			}
		}

		/// <summary>Rows of the node and its descendants, all columns.</summary>
		public CellRange GetCellRange()
		{
			return row.grid.GetCellRange(row.Index, 0, LastRow(), row.grid.Cols.Count - 1);
		}

		public Node AddNode(NodeTypeEnum type, object data)
		{
			int index = type == NodeTypeEnum.FirstChild ? row.Index + 1 : LastRow() + 1;
			Row child = new Row();
			child.level = row.level + 1;
			row.grid.Rows.Insert(index, child);
			if (row.grid.Tree.Column >= 0) row.grid[index, row.grid.Tree.Column] = data;
			row.grid.UpdateTreeVisibility();
			return child.Node;
		}

		public void RemoveNode()
		{
			int first = row.Index;
			for (int r = LastRow(); r >= first; r--) row.grid.Rows.RemoveAt(r);
		}

		private int LastRow()
		{
			RowCollection rows = row.grid.Rows;
			int r = row.Index + 1;
			while (r < rows.Count && rows[r].level > row.level) r++;
			return r - 1;
		}

		public override bool Equals(object obj) { Node n = obj as Node; return n != null && n.row == row; }
		public override int GetHashCode() { return row.GetHashCode(); }
	}
}
