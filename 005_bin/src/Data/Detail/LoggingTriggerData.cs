/*
 * Holds a trigger condition setting: a flag choosing simple or complex mode, one simple comparison
 * condition, three arrays of complex conditions (compare, count and order), and the enum and
 * number settings that combine them. The constructor creates fixed-size arrays whose slots start
 * null and leaves the simple condition null, so callers must fill entries before reading them.
 * Clone builds a separate copy by cloning each non-null array entry and the simple condition and
 * copying the remaining value fields.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
	/// <summary>
	/// ロギンググループ設定　ロギング情報設定　ロギング設定　トリガ条件設定画面のデータ用構造体
	/// (ロギンググループ設定 トリガ条件設定 単純トリガ画面含む)
	/// </summary>
	[Serializable]
	public class LoggingTriggerData : ICloneable
	{
		private const UInt16 CLASS_CODE = 0x111D;

		/// <summary>
		/// 条件データ比較型
		/// 複雑トリガ　各データ条件<br />
		/// </summary>
		private TriggerConditionCompareData[] _conditionCompareDataArray;

		/// <summary>
		/// 条件データ回数型
		/// 複雑トリガ　各データ条件<br />
		/// </summary>
		private ConditionData[] _conditionCountDataArray;

		/// <summary>
		/// 条件データ順番型
		/// 複雑トリガ　各データ条件<br />
		/// </summary>
		private ConditionOrderData[] _conditionOrderDataArray;

		/// <summary>
		/// 単純 or 複雑
		/// </summary>
		private bool _bComplex;

		/// <summary>
		/// 単純トリガ設定データ <br />
		/// </summary>
		private TriggerConditionCompareData _simpleConditionData;

		/// <summary>複雑トリガ 複雑化する条件</summary>
		private ComplexType _complexType;

		/// <summary>複雑トリガ 複雑化する条件AND/OR</summary>
		private CombinationType _combinationType;

		/// <summary>複雑トリガ 回数 回数型全てのトリガか一つでもトリガか</summary>
		private CountType _countType;

		/// <summary>複雑トリガ 回数</summary>
		private CompareConditionType _countConditionType;

		/// <summary>複雑トリガ 回数</summary>
		private int _iCount;

		/// <summary>複雑トリガ </summary>
		private OrderType _orderType;

		/// <summary>複雑トリガ </summary>
		private bool _bTimeout;


		/// <summary>
		/// ContractorByN Summary　デフォルトコンストラクタ
		/// </summary>
		/// <remarks> コンストラクタ </remarks>
		public LoggingTriggerData()
		{
			// Eight compare slots, three count slots and four order slots; every slot starts null
			// and is filled by callers.
			this._conditionCompareDataArray = new TriggerConditionCompareData[8];
			this._conditionCountDataArray = new ConditionData[3];
			this._conditionOrderDataArray = new ConditionOrderData[4];
			// 各プロパティ初期化
			this._bComplex = false;
			// Stays null until a simple condition is assigned; Clone keeps it null in that case.
			this._simpleConditionData = null;
			// These complex-mode defaults are set even while BComplex is false, so switching to
			// complex mode starts from Compare combined with OR.
			this._complexType = ComplexType.Compare;
			this._combinationType = CombinationType.Or;
			this._countType = CountType.EndCondition;
			this._countConditionType = CompareConditionType.GreaterThan;
			this._iCount = 0;
			this._orderType = OrderType.DifferentOrder;
			this._bTimeout = true;
		}
		/// <summary>
		/// _conditionCompareDataArray
		/// </summary>
		public TriggerConditionCompareData[] ConditionCompareDataArray
		{
			// The array itself is returned, so a caller writing into its slots changes this object
			// directly.
			get { return this._conditionCompareDataArray; }
			set { this._conditionCompareDataArray = value; }
		}
		/// <summary>
		/// _conditionCountDataArray
		/// </summary>
		public ConditionData[] ConditionCountDataArray
		{
			get { return this._conditionCountDataArray; }
			set { this._conditionCountDataArray = value; }
		}
		/// <summary>
		/// _conditionOrderDataArray
		/// </summary>
		public ConditionOrderData[] ConditionOrderDataArray
		{
			get { return this._conditionOrderDataArray; }
			set { this._conditionOrderDataArray = value; }
		}
		/// <summary>
		///  _bComplex
		/// </summary>
		public bool BComplex
		{
			get { return this._bComplex; }
			set { this._bComplex = value; }
		}
		/// <summary>
		///  _simpleConditionData
		/// </summary>
		public TriggerConditionCompareData SimpleConditionData
		{
			get { return this._simpleConditionData; }
			set { this._simpleConditionData = value; }
		}
		/// <summary>
		/// _complexType
		/// </summary>
		public ComplexType ComplexType
		{
			get { return this._complexType; }
			set { this._complexType = value; }
		}
		/// <summary>
		/// _combinationType
		/// </summary>
		public CombinationType CombinationType
		{
			get { return this._combinationType; }
			set { this._combinationType = value; }
		}
		/// <summary>
		/// _countType
		/// </summary>
		public CountType CountType
		{
			get { return this._countType; }
			set { this._countType = value; }
		}
		/// <summary>
		/// _countConditionType
		/// </summary>
		public CompareConditionType CountConditionType
		{
			get { return this._countConditionType; }
			set { this._countConditionType = value; }
		}
		/// <summary>
		/// _iCount
		/// </summary>
		public int ICount
		{
			get { return this._iCount; }
			set { this._iCount = value; }
		}
		/// <summary>
		/// _orderType
		/// </summary>
		public OrderType OrderType
		{
			get { return this._orderType; }
			set { this._orderType = value; }
		}
		/// <summary>
		/// _bTimeout
		/// </summary>
		public bool BTimeout
		{
			get { return this._bTimeout; }
			set { this._bTimeout = value; }
		}


		///***************************************************************************
		/// <summary>クローン作成</summary>
		/// <remarks>InlineでClone化するとFormとの連結が悪くなるため、自力でFor分を作成する </remarks>
		///***************************************************************************
		public object Clone()
		{
			//クローン作成
			LoggingTriggerData wkloggingtriggerdata = new LoggingTriggerData();

			// Each copied array takes the source's current length, not the constructor's default
			// size, so an assigned array of another length survives cloning; a null array would
			// throw here on Length.
			wkloggingtriggerdata.ConditionCompareDataArray = new TriggerConditionCompareData[
				_conditionCompareDataArray.Length];
			for (int i = 0; i < this._conditionCompareDataArray.Length; i++)
			{
				if (this._conditionCompareDataArray[i] != null)
				{
					// The direct cast means an element whose Clone returns a different type throws
					// InvalidCastException instead of yielding null.
					wkloggingtriggerdata.ConditionCompareDataArray[i] = (TriggerConditionCompareData)
																				this._conditionCompareDataArray[i].Clone();
				}
				else
				{
					// Empty slots stay empty rather than getting new default objects, so index
					// positions line up with the source.
					wkloggingtriggerdata.ConditionCompareDataArray[i] = null;
				}
			}

			// Count conditions are copied the same way; changing one in the copy leaves the
			// source's element untouched.
			wkloggingtriggerdata.ConditionCountDataArray = new ConditionData[this._conditionCountDataArray.Length];
			for (int i = 0; i < this._conditionCountDataArray.Length; i++)
			{
				if (this._conditionCountDataArray[i] != null)
				{
					wkloggingtriggerdata.ConditionCountDataArray[i] = (ConditionData)this._conditionCountDataArray[i].Clone();
				}
				else
				{
					wkloggingtriggerdata.ConditionCountDataArray[i] = null;
				}
			}

			// Order conditions follow the same per-slot rule.
			wkloggingtriggerdata.ConditionOrderDataArray = new ConditionOrderData[
				this._conditionOrderDataArray.Length];
			for (int i = 0; i < this._conditionOrderDataArray.Length; i++)
			{
				if (this._conditionOrderDataArray[i] != null)
				{
					wkloggingtriggerdata.ConditionOrderDataArray[i] = (ConditionOrderData)this._conditionOrderDataArray[i].Clone();
				}
				else
				{
					wkloggingtriggerdata.ConditionOrderDataArray[i] = null;
				}
			}

			wkloggingtriggerdata.BComplex = this._bComplex;
			// The simple condition is optional, so it is cloned only when present.
			if (this._simpleConditionData != null)
			{
				wkloggingtriggerdata.SimpleConditionData = (TriggerConditionCompareData)this._simpleConditionData.Clone();
			}
			else
			{
				wkloggingtriggerdata.SimpleConditionData = null;
			}
			// The remaining settings are enums, an int and bools, so plain assignment already
			// gives an independent copy.
			wkloggingtriggerdata.ComplexType = this._complexType;
			wkloggingtriggerdata.CombinationType = this._combinationType;
			wkloggingtriggerdata.CountType = this._countType;
			wkloggingtriggerdata.CountConditionType = this._countConditionType;
			wkloggingtriggerdata.ICount = this._iCount;
			wkloggingtriggerdata.OrderType = this._orderType;

			// All twelve fields set by the constructor have now been copied, so the returned clone
			// matches the source in every setting.
			wkloggingtriggerdata.BTimeout = this._bTimeout;
			return wkloggingtriggerdata;
		}
	}
}
