/// @file RecipeFileListViewColumnSorter.cs
/// @brief RecipeFileListViewColumnSorterL̒`t@CłB
/// @date 2018/09/20

using System;
using System.Collections;
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
	/// @brief ݒt@C\ListViewRnh\[^[
    internal class RecipeFileListViewColumnSorter : IComparer
    {
        /// @brief Rʒu
        private int column;
        /// @brief Rő̃\[g
        private SortOrder order;
		/// @brief Rʒu
        public int Column {
            get {
                return column;
            }
            set {
                column = value;
            }
        }
		/// @brief Rő̃\[g\[hwB
        public SortOrder Order {
            get {
                return order;
            }
            set {
                order = value;
            }
        }
		/// @brief Constructor
        public RecipeFileListViewColumnSorter()
        {
            // With SortOrder.None, Compare returns 0 for every pair until Order is set to
            // Ascending or Descending.
            column = 0;
            order = SortOrder.None;
        }
		/// @brief RωAС܂Bf[^[`Ă܂
		/// @param HX̑Ώۂ񋓂
		/// @param HY̑Ώۂ񋓂
		/// @return Hx悪ႢƂ̓}CiXlAx悪܂͂Ƃ̓[ȂlɁAx悪߂Ƃ͐lԂ܂
        public int Compare(object x, object y)
        {
            // Cast the objects to be compared to ListViewItem objects
            ListViewItem listviewX = x as ListViewItem;
            ListViewItem listviewY = y as ListViewItem;

            // Both items must be ListViewItems whose Tag holds a UnitFileInfo, because the private
            // overload reads Attributes and Name from them.
            HsDataLoggerUnit.UnitFileInfo xFileInfo = listviewX.Tag as HsDataLoggerUnit.UnitFileInfo;
            HsDataLoggerUnit.UnitFileInfo yFileInfo = listviewY.Tag as HsDataLoggerUnit.UnitFileInfo;

            // Compare the two 
            int compareResult = Compare(xFileInfo, yFileInfo);

            // Determine whether the sort order is ascending or descending and invert the return value
            if (order == SortOrder.Ascending) {
                // Ascending sort is selected, return normal result of compare operation
                return compareResult;
            } else if (order == SortOrder.Descending) {
                // Descending sort is selected, return negative result of compare operation
                return (-compareResult);
            } else {
				// Return '0' to indicate they are euals
				return 0;
			}
        }
		
		
        /// @brief **
        /// @param 
        /// @param 
        /// @return **
        private int Compare(HsDataLoggerUnit.UnitFileInfo x, HsDataLoggerUnit.UnitFileInfo y)
        {
			int result = 0;

            // Directories come before files whatever the column. Order is applied to the whole
            // result afterwards, so Descending puts files before directories.
            result = CompareAttributes(x, y);
			
			// ɔ㏑Ă܂
			if (result != 0) {
				return result;
			}
			
			// ΏۗCfbNX
			int index = column;
			
            // Only column 0 has its own key; any other column goes straight to the name comparison
            // at the end.
            if (index == 0) {
				// ݒt@C().cpy
				result = String.Compare(x.Name, y.Name);
			}
			
			// vȂ܂߂ċUiɌʂԂ܂
			if (result != 0) {
				return result;
			}
			
			// Reached only when result is 0, so Name is the tie-breaker for every column.
			return String.Compare(x.Name, y.Name);
        }


		/// @brief 
		/// @param 
		/// @param 
		/// @return 
		private int CompareAttributes(HsDataLoggerUnit.UnitFileInfo x, HsDataLoggerUnit.UnitFileInfo y)
		{
			int result = 0;
			
			if (this.IsDirectory(x)) {
				// Gives -1 when only x is a directory, 1 when only y is, and 0 when both or
				// neither are.
				result = this.IsDirectory(y) ? 0 : -1;
			} else {
				result = this.IsDirectory(y) ? 1 : 0;
			}
			
			return result;
		}
		
		
		/// @brief **
		/// @param 
		/// @param 
		/// @return **
		private bool IsDirectory(HsDataLoggerUnit.UnitFileInfo fileInfo)
		{
			// Attributes 0x18 gives 0x18 & 8 = 8, so it is a directory; 0x20 & 8 = 0, so it is
			// not.
			if (((int)fileInfo.Attributes & 8) > 0) {
				return true;
			} else {
				return false;
			}
		}
    }
}
