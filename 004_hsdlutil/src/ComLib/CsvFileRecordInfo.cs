/*
 * Holds one CSV record as a sorted map from cell key to cell text. The map is created once and
 * handed out by reference, so callers fill and read it in place.
 */
using System.Collections.Generic;

namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>
    /// CSVレコード情報
    /// </summary>
    internal class CsvFileRecordInfo
    {
        /// <summary>
        /// CSVセル連想配列
        /// </summary>
        private SortedList<string, string> _csvTextMap;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CsvFileRecordInfo()
        {
            _csvTextMap = new SortedList<string, string>();
        }

        /// <summary>
        /// CSVセル連想配列
        /// </summary>
        internal SortedList<string, string> CsvTextMap
        {
            // Returns the live map, not a copy.
            get { return _csvTextMap; }
        }

    }
}
