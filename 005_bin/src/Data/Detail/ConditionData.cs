/*
 * Holds one comparison or value-change condition as plain settings: a compare kind, three index
 * fields, a comparison operator and target kind, a string operand and a bit ON/OFF choice. A new
 * object starts with the compare kind set to Compare, every other enum at None, the string empty
 * and all three indices at -1. StrConditionType turns the compare kind into display text taken
 * from the resources. Clone copies every field into a fresh instance, so an edited copy leaves the
 * original unchanged.
 */
using System;

using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
	/// <summary>
	/// 条件データクラス
	/// </summary>
	[Serializable()]
	public class ConditionData : ICloneable
	{
		/// <summary>
		/// クラスコード
		/// </summary>
		private const UInt16 CLASS_CODE = 0x113C;
		/// <summary>
		/// 比較種類の属性
		/// </summary>
		private CompareType _compareType;
		/// <summary>
		/// データ系列設定数分ループのインデックスを格納するプロパティ（{比較}用）<br/>
		/// 切替対象定義番号
		/// </summary>
		private int _iDeviceDataIndex;
		/// <summary>
		/// 比較条件の属性
		/// </summary>
		private CompareConditionType _compareConditionType;
		/// <summary>
		/// 比較対象の属性
		/// </summary>
		private CompareTargetType _compareTargetType;
		/// <summary>
		/// データ系列設定数分ループのインデックスを格納するプロパティ（Device値格納用）<br/>
		/// 切替個所切替設定(左値)
		/// </summary>
		private int _iDeviceDataTargetIndex;
		/// <summary>
		/// 文字列値の属性
		/// </summary>
		private string _strValue;
		/// <summary>
		/// ビットON/OFFの属性
		/// </summary>
		private BitValueType _bitValueType;
		/// <summary>
		/// データ系列設定数分ループのインデックスを格納するプロパティ（{変化}用）<br/>
		/// 切替個所切替設定(右値)
		/// </summary>
		private int _iDeviceDataValueChangedIndex;

		/// <summary>
		/// 条件データクラスのコンストラクタ
		/// </summary>
		public ConditionData()
		{
			// Compare is the starting kind, so a new condition reads as a comparison until a
			// caller switches it to ValueChanged.
			this._compareType = CompareType.Compare;
			// -1 is outside any zero-based array position, so this index and the two below select
			// no data series entry until they are set.
			this._iDeviceDataIndex = -1;
			this._compareConditionType = CompareConditionType.None;
			this._compareTargetType = CompareTargetType.None;
			this._iDeviceDataTargetIndex = -1;
			// Starts as an empty string, not null, so StrValue on a new condition can be used as
			// text without a null check.
			this._strValue = "";
			this._bitValueType = BitValueType.None;
			this._iDeviceDataValueChangedIndex = -1;
		}

		/// <summary>
		/// 比較種類の属性
		/// </summary>
		public CompareType CompareType
		{
			get
			{
				return this._compareType;
			}
			set
			{
				this._compareType = value;
			}
		}

		/// <summary>
		/// データ系列設定数分ループのインデックスを格納するプロパティ（{比較}用）<br/>
		/// 切替対象定義番号
		/// </summary>
		public int IDeviceDataIndex
		{
			get
			{
				return this._iDeviceDataIndex;
			}
			set
			{
				this._iDeviceDataIndex = value;
			}
		}

		/// <summary>
		/// 比較条件の属性
		/// </summary>
		public CompareConditionType CompareConditionType
		{
			get
			{
				return this._compareConditionType;
			}
			set
			{
				this._compareConditionType = value;
			}
		}

		/// <summary>
		/// 比較対象の属性
		/// </summary>
		public CompareTargetType CompareTargetType
		{
			get
			{
				return this._compareTargetType;
			}
			set
			{
				this._compareTargetType = value;
			}
		}

		/// <summary>
		/// データ系列設定数分ループのインデックスを格納するプロパティ（Device値格納用）<br/>
		/// 切替個所切替設定(左値)
		/// </summary>
		public int IDeviceDataTargetIndex
		{
			get
			{
				return this._iDeviceDataTargetIndex;
			}
			set
			{
				this._iDeviceDataTargetIndex = value;
			}
		}

		/// <summary>
		/// 文字列値の属性
		/// </summary>
		public string StrValue
		{
			get
			{
				return this._strValue;
			}
			set
			{
				this._strValue = value;
			}
		}

		/// <summary>
		/// ビットON/OFFの属性
		/// </summary>
		public BitValueType BitValueType
		{
			get
			{
				return this._bitValueType;
			}
			set
			{
				this._bitValueType = value;
			}
		}

		/// <summary>
		/// データ系列設定数分ループのインデックスを格納するプロパティ（{変化}用）<br/>
		/// 切替個所切替設定(右値)
		/// </summary>
		public int IDeviceDataValueChangedIndex
		{
			get
			{
				return this._iDeviceDataValueChangedIndex;
			}
			set
			{
				this._iDeviceDataValueChangedIndex = value;
			}
		}

		/// <summary>
		/// 条件種類取得<br/>
		/// 種類名称を取得する
		/// </summary>
		public string StrConditionType
		{
			get
			{
				// Only Compare and ValueChanged have resource text; any other enum value falls
				// past the switch and the property returns null, so a caller that displays it must
				// handle null.
				switch (this._compareType)
				{
					case CompareType.Compare:
						return Resources.CompareTypeCompareText;
					case CompareType.ValueChanged:
						return Resources.CompareTypeValueChangedText;
				}
				return null;
			}
		}

		/// <summary>
		/// クローンを生成する
		/// </summary>
		/// <returns>自身のクローン</returns>
		public object Clone()
		{
			// Builds a default instance and then overwrites every field. All fields are enums,
			// ints or an immutable string, so this field-by-field copy shares no changeable state
			// with the original.
			ConditionData conditionData = new ConditionData();
			conditionData.CompareType = this._compareType;
			conditionData.IDeviceDataIndex = this._iDeviceDataIndex;
			conditionData.CompareConditionType = this._compareConditionType;
			conditionData.CompareTargetType = this._compareTargetType;
			conditionData.IDeviceDataTargetIndex  = this._iDeviceDataTargetIndex;
			conditionData.StrValue = this._strValue;
			conditionData.BitValueType = this._bitValueType;
			conditionData.IDeviceDataValueChangedIndex = this._iDeviceDataValueChangedIndex;
			return conditionData;
		}
	}
}
