// Stands in for ComponentOne C1FlexGrid (C1.Win.C1FlexGrid): the enums, event arguments and delegates
// that the programs use.
using System;
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
	/// <summary>
	/// Declares the grid's option enums, the flag enums, event arguments with their delegates,
	/// hit-test info and a cell range. Setting the range's Style writes it to every cell between
	/// the two corners in either order, while reading it returns only the r1,c1 cell's style, or
	/// null when no grid is attached.
	/// </summary>
	public enum AllowDraggingEnum { None, Columns, Rows, Both }
	public enum AllowMergingEnum { None, Free, RestrictRows, RestrictCols, RestrictAll, FixedOnly, Spill, Nodes, Custom }
	public enum AllowSortingEnum { None, SingleColumn, MultiColumn }
	public enum AllowResizingEnum { None, Columns, Rows, Both }
	public enum FocusRectEnum { None, Light, Heavy, Solid }
	public enum SelectionModeEnum { Default, Cell, CellRange, Row, RowRange, Column, ColumnRange, ListBox }
	public enum HighLightEnum { Never, Always, WithFocus }
	public enum ShowButtonsEnum { WithFocus, Always, Never, EditingAndCurrent, WhenFocused }
	public enum DrawModeEnum { Normal, OwnerDraw }
	public enum ShowThemedHeadersEnum { None, Columns, Rows, Both }
	public enum KeyActionEnum { None, MoveDown, MoveAcross }
	public enum CheckEnum { None, Checked, Unchecked, TSChecked, TSUnchecked, Grayed }
	public enum NodeTypeEnum { Root, FirstChild, LastChild }
	public enum TextAlignEnum { LeftCenter, RightCenter, CenterCenter }
	public enum DropModeEnum { None, Manual }

	[Flags]
	public enum ScrollFlags { None = 0, AlwaysVisible = 1, DelayedScroll = 2 }

	[Flags]
	public enum TreeStyleFlags { None = 0, Lines = 1, Symbols = 2, SimpleLeaf = 4 }

	[Flags]
	public enum SortFlags { None = 0, Ascending = 1, Descending = 2 }

	public class RowColEventArgs : EventArgs
	{
		public RowColEventArgs(int row, int col) { Row = row; Col = col; }
		public int Row { get; private set; }
		public int Col { get; private set; }
		public bool Cancel { get; set; }
	}
	public delegate void RowColEventHandler(object sender, RowColEventArgs e);

	public class RangeEventArgs : EventArgs
	{
		public RangeEventArgs(CellRange oldRange, CellRange newRange) { OldRange = oldRange; NewRange = newRange; }
		public CellRange OldRange { get; private set; }
		public CellRange NewRange { get; private set; }
	}
	public delegate void RangeEventHandler(object sender, RangeEventArgs e);

	public class OwnerDrawCellEventArgs : EventArgs
	{
		public OwnerDrawCellEventArgs(int row, int col) { Row = row; Col = col; }
		public int Row { get; private set; }
		public int Col { get; private set; }
		/// <summary>Image drawn at the left of the cell.</summary>
		public Image Image { get; set; }
	}
	public delegate void OwnerDrawCellEventHandler(object sender, OwnerDrawCellEventArgs e);

	public class HitTestInfo
	{
		public HitTestInfo(int row, int column) { Row = row; Column = column; }
		public int Row { get; private set; }
		public int Column { get; private set; }
	}

	/// <summary>Range of cells, r1..r2 by c1..c2.</summary>
	public struct CellRange
	{
		public int r1, c1, r2, c2;
		internal C1FlexGrid grid;

		/// <summary>Style of every cell of the range (null when they differ).</summary>
		public CellStyle Style
		{
			get { return grid == null ? null : grid.GetCellStyle(r1, c1); }
			set
			{
				for (int r = Math.Min(r1, r2); r <= Math.Max(r1, r2); r++)
					for (int c = Math.Min(c1, c2); c <= Math.Max(c1, c2); c++)
						grid.SetCellStyle(r, c, value);
			}
		}

		internal bool Contains(int r, int c)
		{
			return r >= Math.Min(r1, r2) && r <= Math.Max(r1, r2) && c >= Math.Min(c1, c2) && c <= Math.Max(c1, c2);
		}
	}
}
