/*
 * Pairs a source BIN path with its output CSV path. CompareTo lets Array.Sort and List.Sort order
 * the pairs by BIN path, ignoring case.
 */
using System;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Info
{
    /// <summary>
    /// 変換ファイル情報（BINファイルと出力CSVファイルの組）。BINファイルパス順に並ぶ。
    /// </summary>
    public class CnvFileInfo : IComparable
    {
        /// <summary>
        /// BINファイルパス
        /// </summary>
        private string _binFilePath;

        /// <summary>
        /// CSVファイルパス
        /// </summary>
        private string _csvFilePath;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="binFilePath">BINファイルパス</param>
        /// <param name="csvFilePath">CSVファイルパス</param>
        public CnvFileInfo(string binFilePath, string csvFilePath)
        {
            _binFilePath = binFilePath;
            _csvFilePath = csvFilePath;
        }

        /// <summary>
        /// BINファイルパス
        /// </summary>
        public string BinFilePath
        {
            get { return _binFilePath; }
            set { _binFilePath = value; }
        }

        /// <summary>
        /// CSVファイルパス
        /// </summary>
        public string CsvFilePath
        {
            get { return _csvFilePath; }
            set { _csvFilePath = value; }
        }

        /// <summary>
        /// BINファイルパス（大文字小文字を区別しない）で比較する。
        /// </summary>
        /// <param name="obj">比較対象</param>
        /// <returns>比較結果</returns>
        public int CompareTo(object obj)
        {
            // obj must be a CnvFileInfo; any other type fails the cast.
            CnvFileInfo other = (CnvFileInfo)obj;
            // Ordinal comparison ignoring case: "a.bin" and "A.BIN" compare equal, "a.bin" sorts
            // before "b.bin", and a null path sorts before any other path.
            return string.Compare(_binFilePath, other._binFilePath, StringComparison.OrdinalIgnoreCase);
        }
    }
}
