/*
 * Orders ImportBatch entries by the numeric value of their source setting type, then by source
 * index. ImportBatchListData.AddAndSort uses it to keep each type's entries together.
 */
using System.Collections.Generic;

using GalleRex.QD81DL96.HSDLUtil.Data.Detail;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Import
{
    public class ImportBatchSorter : IComparer<ImportBatch>
    {
        public int Compare(
			  ImportBatch itemA
			, ImportBatch itemB
		) 
        {
            int orderResult = 0;

            if (itemA.SettingTypeOfSource != itemB.SettingTypeOfSource)
            {
                // The enum difference is negative, zero or positive in the same way as the
                // underlying values compare, which is all List.Sort needs.
                orderResult = (int)(itemA.SettingTypeOfSource - itemB.SettingTypeOfSource);
            }
			else
            { 
			    // Used only when the types match, so within one type a lower source index sorts
			    // first.
			    orderResult = itemA.IndexOfSource - itemB.IndexOfSource;
			}

			return orderResult;
		}
	}
}
