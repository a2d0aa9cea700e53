/*
 * Carries a CSV import's return code together with the list of places that caused errors; both are
 * fixed at construction and exposed read-only.
 */
using System;
using System.Collections.Generic;

namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>
    /// CSVインポート結果(リターンコードとエラー箇所)
    /// </summary>
    public class CsvImportResult
    {
        private HSDLCommunicationReturnCode _returnCode;
        private List<CsvImportItemInfo> _itemInfoList;

        /// <summary>
        /// The default result is OK with an empty list, so ItemInfoList is never null for a default
        /// result.
        /// </summary>
        public CsvImportResult()
            : this(new List<CsvImportItemInfo>(), HSDLCommunicationReturnCode.OK)
        {
        }

        /// <summary>
        /// The list is kept as passed, not copied, so later changes made by the caller show through
        /// ItemInfoList.
        /// </summary>
        public CsvImportResult(List<CsvImportItemInfo> itemInfoList, HSDLCommunicationReturnCode returnCode)
        {
            _itemInfoList = itemInfoList;
            _returnCode = returnCode;
        }

        /// <summary>リターンコード</summary>
        public HSDLCommunicationReturnCode ReturnCode
        {
            get { return _returnCode; }
        }

        /// <summary>エラー箇所(ファイル・配列・番号・項目)</summary>
        public List<CsvImportItemInfo> ItemInfoList
        {
            get { return _itemInfoList; }
        }
    }
}
