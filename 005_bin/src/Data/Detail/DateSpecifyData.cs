using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
	/// <summary>
	/// 日付指定データクラス
	/// </summary>
	[Serializable()]
	public class DateSpecifyData : ICloneable
	{
		/// <summary>
		/// クラスコード
		/// </summary>
		private const UInt16 CLASS_CODE = 0x1135;
		/// <summary>
		/// 月指定の属性
		/// </summary>
		private MonthType _monthType;
		/// <summary>
		/// 日指定の属性
		/// </summary>
		private DayType _dayType;
		/// <summary>
		/// 時刻指定の属性
		/// </summary>
		private TimeType _timeType;

		/// <summary>
		/// 日付指定データクラスのコンストラクタ
		/// </summary>
		public DateSpecifyData()
		{
			// None in all three parts means no month, day or time is specified.
			this._monthType = MonthType.None;
			this._dayType = DayType.None;
			this._timeType = TimeType.None;
		}

		/// <summary>
		/// 月指定の属性
		/// </summary>
		public MonthType MonthType
		{
			get
			{
				return this._monthType;
			}
			set
			{
				this._monthType = value;
			}
		}

		/// <summary>
		/// 日指定の属性
		/// </summary>
		public DayType DayType
		{
			get
			{
				return this._dayType;
			}
			set
			{
				this._dayType = value;
			}
		}

		/// <summary>
		/// 時刻指定の属性
		/// </summary>
		public TimeType TimeType
		{
			get
			{
				return this._timeType;
			}
			set
			{
				this._timeType = value;
			}
		}

		/// <summary>
		/// クローンを生成する
		/// </summary>
		/// <returns>自身のクローン</returns>
		public object Clone()
		{
			// Each enum is copied explicitly. A field added later must be copied here too, or the
			// clone keeps None.
			DateSpecifyData dateSpecifyData = new DateSpecifyData();
			dateSpecifyData.MonthType = this._monthType;
			dateSpecifyData.DayType = this._dayType;
			dateSpecifyData.TimeType = this._timeType;
			return dateSpecifyData;
		}
	}
}
