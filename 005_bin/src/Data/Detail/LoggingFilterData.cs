/*
 * Holds the logging filter setup: an array of filter details, whether filtering is on, the
 * execution type, and how filters combine. The summary text depends only on the on/off flag. Clone
 * copies the array element by element, so the copy owns its own filter detail objects while empty
 * slots stay null.
 */
using System;
using P = GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// 計測フィルタ情報
    /// </summary>
    [Serializable]
    public class LoggingFilterData : ICloneable
    {
        /// <summary>クラスコード</summary>
        private const UInt16 CLASS_CODE = 4382;
        #region Field
        /// <summary>メンバ変数_フィルタ詳細情報(フィルタ数分のフィルタ詳細情報の配列)</summary>
        private FilterDetailData[] _filterDetailDataArray;
        /// <summary>メンバ変数_フィルタ有無フラグ</summary>
        private bool _bFilter;
        /// <summary>メンバ変数_実行種別</summary>
        private ExeType _exeType;
        /// <summary>メンバ変数_フィルタ組み合わせ種別</summary>
        private FilterCombinationType _filterCombinationType;
        #endregion
        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoggingFilterData()
        {
            // This creates eight empty slots, not eight filter objects; every element is null
            // until it is assigned.
            _filterDetailDataArray = new FilterDetailData[8];   // フィルタ数分のフィルタ詳細情報の配列
            _bFilter = false;        // フィルタ有無フラグ
            _exeType = ExeType.Exe;       // 実行種別
            // Multiple filters combine with Or by default.
            _filterCombinationType = FilterCombinationType.Or;   // フィルタ組み合わせ種別
        }
        #endregion
        #region Property
        /// <summary>フィルタ詳細情報(フィルタ数分のフィルタ詳細情報の配列)</summary>
        public FilterDetailData[] FilterDetailDataArray
        {
            get { return this._filterDetailDataArray; }
            set { this._filterDetailDataArray = value; }
        }
        /// <summary>フィルタ有無フラグ</summary>
        public bool BFilter
        {
            get { return this._bFilter; }
            set { this._bFilter = value; }
        }
        /// <summary>実行種別</summary>
        public ExeType ExeType
        {
            get { return this._exeType; }
            set { this._exeType = value; }
        }
        /// <summary>フィルタ組み合わせ種別</summary>
        public FilterCombinationType FilterCombinationType
        {
            get { return this._filterCombinationType; }
            set { this._filterCombinationType = value; }
        }
        /// <summary>計測フィルタ情報欄表示用の文字列情報</summary>
        public String StrFilterSummary
        {
            get
            {
                // The summary looks only at the flag, not at how many array slots are filled.
                if (this._bFilter)
                    return P.Resources.FilterSummaryText;
                else
                    return P.Resources.FilterSummaryNoneText;
            }
        }
        #endregion

        #region ICloneable メンバ

        /// <summary>
        /// 複製します
        /// </summary>
        /// <returns>複製されたオブジェクト</returns>
        public object Clone()
        {
            // The eight-slot array from the constructor is replaced, and the new array takes the
            // source's length, whatever it is. _filterDetailDataArray must not be null, because
            // Length is read without a check.
            LoggingFilterData ret = new LoggingFilterData();
            ret.FilterDetailDataArray = new FilterDetailData[this._filterDetailDataArray.Length];
            for (int i = 0; i < this._filterDetailDataArray.Length; i++)
            {
                // Each non-null slot is cloned, so later edits to a detail in the copy do not
                // affect the source. A null slot stays null at the same index.
                if (this._filterDetailDataArray[i] != null)
                    ret.FilterDetailDataArray[i] = (FilterDetailData)this._filterDetailDataArray[i].Clone();
                else
                    ret.FilterDetailDataArray[i] = null;
            }
            ret.BFilter = this._bFilter;
            ret.ExeType = this._exeType;
            ret.FilterCombinationType = this._filterCombinationType;
            return ret;
        }

        #endregion
    }
}
