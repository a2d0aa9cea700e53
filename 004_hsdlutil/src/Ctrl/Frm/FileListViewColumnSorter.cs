/*
 * Orders file browser rows whose Tag holds HsDataLoggerUnit.UnitFileInfo. Folders come first, then
 * rows sort by the chosen column with the name as tie-breaker, and the order is reversed for
 * descending.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// ファイルブラウザのListViewカラムソーター(フォルダが先、列0:名前 1:サイズ 2:更新日時)
    /// </summary>
    internal class FileListViewColumnSorter : IComparer
    {
        private int column = 0;
        private SortOrder order = SortOrder.None;

        /// <summary>ソートする列</summary>
        public int Column
        {
            get { return column; }
            set { column = value; }
        }

        /// <summary>ソート順</summary>
        public SortOrder Order
        {
            get { return order; }
            set { order = value; }
        }

        public int Compare(object x, object y)
        {
            HsDataLoggerUnit.UnitFileInfo xFileInfo = ((ListViewItem)x).Tag as HsDataLoggerUnit.UnitFileInfo;
            HsDataLoggerUnit.UnitFileInfo yFileInfo = ((ListViewItem)y).Tag as HsDataLoggerUnit.UnitFileInfo;
            // A row without a UnitFileInfo tag compares equal to every other row.
            if (xFileInfo == null || yFileInfo == null)
            {
                return 0;
            }

            // フォルダは常に先頭
            int result = IsDirectory(yFileInfo).CompareTo(IsDirectory(xFileInfo));
            // The arguments are swapped so directories come first. This returns before Order is
            // applied, so folders stay on top in both directions and even with SortOrder.None.
            if (result != 0)
            {
                return result;
            }

            // Column 0 and any unhandled column number fall through to the name comparison below.
            switch (column)
            {
                case 1:
                    result = xFileInfo.Length.CompareTo(yFileInfo.Length);
                    break;
                case 2:
                    result = xFileInfo.LastWriteTime.CompareTo(yFileInfo.LastWriteTime);
                    break;
            }
            if (result == 0)
            {
                result = String.Compare(xFileInfo.Name, yFileInfo.Name);
            }

            if (order == SortOrder.Descending)
            {
                return -result;
            }
            // With SortOrder.None, all rows compare equal apart from the folder split above.
            return order == SortOrder.Ascending ? result : 0;
        }

        private bool IsDirectory(HsDataLoggerUnit.UnitFileInfo fileInfo)
        {
            return ((int)fileInfo.Attributes & 8) > 0;
        }
    }
}
