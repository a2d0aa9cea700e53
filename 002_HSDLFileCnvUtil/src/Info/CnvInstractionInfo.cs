/*
 * Holds the inputs for one split-file conversion: the list of per-file CnvFileInfo entries and one
 * OptionInfo for the data file options. Both start as fresh empty objects, so a new instance is
 * usable without further setup.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Info
{
    /// <summary>
    /// [ファイル分割変換]入力ファイル情報
    /// </summary>
    public class CnvInstractionInfo
    {
        /// <summary>
        /// ファイル変換情報リスト
        /// </summary>
        private List<CnvFileInfo> _cnvFileInfoList = new List<CnvFileInfo>();

        /// <summary>
        /// データファイルオプション情報
        /// </summary>
        private OptionInfo _optionInfo = new OptionInfo();

        /// <summary>
        /// [ファイル分割変換]入力ファイル情報クラス
        /// </summary>
        public CnvInstractionInfo()
        {
        }

        #region プロパティ

        /// <summary>
        /// ファイル変換リストを取得
        /// </summary>
        public List<CnvFileInfo> CnvFileInfoList
        {
            // Getter only, so the list itself cannot be replaced; callers add and remove entries
            // on this same instance.
            get { return this._cnvFileInfoList; }
        }

        /// <summary>
        /// データファイルオプション情報を取得または設定
        /// </summary>
        public OptionInfo OptionInfo
        {
            get { return this._optionInfo; }
            // Unlike the list, the options object can be replaced, including with null.
            set { this._optionInfo = value; }
        }

        #endregion
    }
}
