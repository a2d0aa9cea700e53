/*
 * Holds an event filter: an on/off switch, a judgement mode, how filter entries combine, and an
 * array of filter detail slots that starts as eight null entries. Clone makes a deep copy, cloning
 * each filled slot and leaving empty slots null, so the copy can be edited without touching the
 * original's details.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
	/// <summary>
	/// イベントフィルタのクラス
	/// </summary>
	[Serializable()]
	public class EventFilterData : ICloneable
	{
		/// <summary>
		/// クラスコード
		/// </summary>
		private const UInt16 CLASS_CODE = 0x1128;
		/// <summary>
		/// イベントフィルタを有効にするの属性
		/// </summary>
		private bool _bFilter;
		/// <summary>
		/// 判定動作の属性
		/// </summary>
		private ExeType _exeType;
		/// <summary>
		/// 設定値組合せの属性
		/// </summary>
		private FilterCombinationType _filterCombinationType;
		/// <summary>
		/// イベントフィルタ詳細データの配列
		/// </summary>
		private FilterDetailData[] _filterDetailDataArray;

		/// <summary>
		/// イベントフィルタクラスのコンストラクタ
		/// </summary>
		public EventFilterData()
		{
			// The filter starts disabled, with Exe and Or as its defaults, and all eight detail
			// slots start null until entries are assigned.
			this._bFilter = false;
			//デフォルトはFilter_Exeを設定
			this._exeType = ExeType.Exe;
			//デフォルトはOrを設定
			this._filterCombinationType = FilterCombinationType.Or;
			//イベントフィルタの設定件数分の配列を生成する
			this._filterDetailDataArray = new FilterDetailData[8];
		}

		/// <summary>
		/// イベントフィルタを有効にするの属性
		/// </summary>
		public bool BFilter
		{
			get
			{
				return _bFilter;
			}
			set
			{
				_bFilter = value;
			}
		}

		/// <summary>
		/// 判定動作の属性
		/// </summary>
		public ExeType ExeType
		{
			get
			{
				return _exeType;
			}
			set
			{
				_exeType = value;
			}
		}

		/// <summary>
		/// 設定値組合せの属性
		/// </summary>
		public FilterCombinationType FilterCombinationType
		{
			get
			{
				return _filterCombinationType;
			}
			set
			{
				_filterCombinationType = value;
			}
		}

		/// <summary>
		/// イベントフィルタ詳細データの配列
		/// </summary>
		public FilterDetailData[] FilterDetailDataArray
		{
			get
			{
				return _filterDetailDataArray;
			}
			set
			{
				_filterDetailDataArray = value;
			}
		}

		#region ICloneable メンバ

		/// <summary>
		/// クローンを生成する
		/// </summary>
		/// <returns>自身のクローン</returns>
		public object Clone()
		{
			EventFilterData eventFilterData = new EventFilterData();
			eventFilterData.BFilter = _bFilter;
			eventFilterData.ExeType = _exeType;
			eventFilterData.FilterCombinationType = _filterCombinationType;
			// The copy's array takes the source array's length rather than eight, so an array of
			// another size set through the property keeps that size. Length is read here, so
			// FilterDetailDataArray must not be null when Clone is called.
			eventFilterData.FilterDetailDataArray = new FilterDetailData[_filterDetailDataArray.Length];
			for (int iCnt = 0; iCnt < _filterDetailDataArray.Length; iCnt++)
			{
				// Filled slots get their own clone and null slots stay null, so the two objects
				// share no detail entries.
				if (_filterDetailDataArray[iCnt] != null)
				{
					eventFilterData.FilterDetailDataArray[iCnt] =
						(FilterDetailData)this._filterDetailDataArray[iCnt].Clone();
				}
				else
				{
					eventFilterData.FilterDetailDataArray[iCnt] = null;
				}			
			}
			return eventFilterData;
		}
		#endregion
	}
}
