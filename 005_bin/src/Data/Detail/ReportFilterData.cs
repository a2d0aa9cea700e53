/*
 * Holds report filtering settings: whether filtering is on, an execution type, how filter
 * conditions combine, and an eight-slot array of filter detail entries, with Clone copying every
 * field and each non-null entry.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
	[Serializable]
	public class ReportFilterData : ICloneable
	{
		private const UInt16 CLASS_CODE = 0x1131;

		/// <summary>絞込みを行なうか</summary>
		private bool _bFilter;

		/// <summary>実行区分</summary>
		private ExeType _exeType;

		/// <summary>絞込み条件の組み合わせ</summary>
		private FilterCombinationType _filterCombinationType;

		/// <summary>絞込み条件ファイル詳細一覧</summary>
		private FilterDetailData[] _filterDetailDataArray;

		///***************************************************************************
		/// ConstractorByN Summary		:	コンストラクタ
		/// </summary>
		///***************************************************************************
		public ReportFilterData()
		{
			//------------------------
			// 変数初期化
			//------------------------
			_bFilter = false;
			_exeType = ExeType.Exe;
			_filterCombinationType = FilterCombinationType.Or;
			// All eight slots start null; filter detail objects are added by callers, and Clone
			// leaves empty slots empty.
			_filterDetailDataArray = new FilterDetailData[8];
		}

		/// <summary>
		/// _bFilter
		/// </summary>
		public bool BFilter
		{
			get { return _bFilter; }
			set { _bFilter = value; }
		}

		/// <summary>
		/// _exeType
		/// </summary>
		public ExeType ExeType
		{
			get { return _exeType; }
			set { _exeType = value; }
		}

		/// <summary>
		/// _filterCombinationType
		/// </summary>
		public FilterCombinationType FilterCombinationType
		{
			get { return _filterCombinationType; }
			set { _filterCombinationType = value; }
		}

		/// <summary>
		/// _filterDetailDataArray
		/// </summary>
		public FilterDetailData[] FilterDetailDataArray
		{
			get { return _filterDetailDataArray; }
			set { _filterDetailDataArray = value; }
		}
		
        /// <summary>
		/// ICloneable  クローン作成
		/// </summary>
		/// <returns>
		/// InlineでClone化するとFormとの連結が悪くなるため、自力でFor分を作成する
		/// </returns>
		public object Clone()
		{
			//クローン作成
			ReportFilterData wkreportfilterdata = new ReportFilterData();

			// Flag and enum fields are value types, so assignment alone keeps the clone
			// independent.
			wkreportfilterdata.BFilter = _bFilter;
			wkreportfilterdata.ExeType = _exeType;
			wkreportfilterdata.FilterCombinationType = _filterCombinationType;
			// The copy's array takes the source's length, so a replaced array of any size is
			// mirrored; a null array would throw on Length.
			wkreportfilterdata.FilterDetailDataArray =
				new FilterDetailData[_filterDetailDataArray.Length];

			for (int i = 0; i < _filterDetailDataArray.Length; i++)
			{
				if (_filterDetailDataArray[i] != null)
				{
					// The direct cast throws if an entry's Clone returns another type, and each
					// cloned entry is independent of the source.
					wkreportfilterdata.FilterDetailDataArray[i] =
					(FilterDetailData)_filterDetailDataArray[i].Clone();
				}
				else
				{
					wkreportfilterdata.FilterDetailDataArray[i] = null;
				}
			}

			return wkreportfilterdata;
		}
	}
}
