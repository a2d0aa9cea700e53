/*
 * Holds the settings of a report trigger. These cover whether it is synchronous, whether a simple
 * single comparison or a complex condition is used, and, for the complex case, the kind, the
 * combination rule, the count settings, the order settings with timeout, and three fixed-size
 * condition arrays. The flags mark which members matter, but the class only stores values and
 * applies no checks between them. Clone returns a copy in which the simple condition and every
 * array element are replaced by their own Clone results.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// レポートトリガ情報を保持するデータクラスです。
    /// </summary>
    [Serializable]
    public class ReportTriggerData : ICloneable
    {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 4399;

        private bool _bSynchronous;

        /// <summary>
        /// Per the property comments, _bComplex chooses between _simpleConditionData and the
        /// complex members below. Switching it does not clear the side not in use.
        /// </summary>
        private bool _bComplex;

        /// <summary>
        /// Null until a caller sets it, unlike the arrays, which exist from construction with all
        /// slots null.
        /// </summary>
        private TriggerConditionCompareData _simpleConditionData;

        private ComplexType _complexType;

        private CombinationType _combinationType;

        private CountType _countType;

        private CompareConditionType _countConditionType;

        /// <summary>
        /// Paired with _countConditionType, which defaults to GreaterThan, while this value starts
        /// at 0. No range check is applied.
        /// </summary>
        private int _iCount;

        private OrderType _orderType;

        /// <summary>
        /// _bTimeout defaults to true. Each ConditionOrderData in the order array carries its own
        /// ITimeout value alongside it.
        /// </summary>
        private bool _bTimeout;

        private TriggerConditionCompareData[] _conditionCompareDataArray;

        private ConditionData[] _conditionCountDataArray;

        private ConditionOrderData[] _conditionOrderDataArray;

        /// <summary>
        /// レポートトリガ情報を作成します。
        /// </summary>
        public ReportTriggerData()
        {
            _bSynchronous = false;
            _bComplex = false;
            _simpleConditionData = null;
            _complexType = ComplexType.Compare;
            _combinationType = CombinationType.Or;
            _countType = CountType.EndCondition;
            _countConditionType = CompareConditionType.GreaterThan;
            _iCount = 0;
            _orderType = OrderType.DifferentOrder;
            _bTimeout = true;

            // Slot counts are 8 compare conditions, 3 count conditions and 4 order conditions.
            // Every slot starts null, so readers must expect null entries.
            _conditionCompareDataArray =
                new TriggerConditionCompareData[8];

            _conditionCountDataArray = new ConditionData[3];

            _conditionOrderDataArray = new ConditionOrderData[4];
        }

        /// <summary>
        /// 同期設定を取得または設定します。
        /// </summary>
        public bool BSynchronous
        {
            get { return _bSynchronous; }
            set { _bSynchronous = value; }
        }

        /// <summary>
        /// 複合条件を取得または設定します。
        /// </summary>
        public bool BComplex
        {
            get { return _bComplex; }
            set { _bComplex = value; }
        }

        /// <summary>
        /// 簡易条件を取得または設定します。
        /// </summary>
        public TriggerConditionCompareData SimpleConditionData
        {
            get { return _simpleConditionData; }
            set { _simpleConditionData = value; }
        }

        /// <summary>
        /// 複合条件種別を取得または設定します。
        /// </summary>
        public ComplexType ComplexType
        {
            get { return _complexType; }
            set { _complexType = value; }
        }

        /// <summary>
        /// 組合せ種別を取得または設定します。
        /// </summary>
        public CombinationType CombinationType
        {
            get { return _combinationType; }
            set { _combinationType = value; }
        }

        /// <summary>
        /// 連続条件カウント種別を取得または設定します。
        /// </summary>
        public CountType CountType
        {
            get { return _countType; }
            set { _countType = value; }
        }

        /// <summary>
        /// カウントの条件を取得または設定します。
        /// </summary>
        public CompareConditionType CountConditionType
        {
            get { return _countConditionType; }
            set { _countConditionType = value; }
        }

        /// <summary>
        /// カウントの値を取得または設定します。
        /// </summary>
        public int ICount
        {
            get { return _iCount; }
            set { _iCount = value; }
        }

        /// <summary>
        /// 順序指定種別を取得または設定します。
        /// </summary>
        public OrderType OrderType
        {
            get { return _orderType; }
            set { _orderType = value; }
        }

        /// <summary>
        /// 順序指定のタイムアウトを取得または設定します。
        /// </summary>
        public bool BTimeout
        {
            get { return _bTimeout; }
            set { _bTimeout = value; }
        }

        /// <summary>
        /// 比較条件情報を取得または設定します。
        /// </summary>
        public TriggerConditionCompareData[] ConditionCompareDataArray
        {
            get { return _conditionCompareDataArray; }
            set { _conditionCompareDataArray = value; }
        }

        /// <summary>
        /// 連続条件カウント情報を取得または設定します。
        /// </summary>
        public ConditionData[] ConditionCountDataArray
        {
            get { return _conditionCountDataArray; }
            set { _conditionCountDataArray = value; }
        }

        /// <summary>
        /// 順序条件情報を取得または設定します。
        /// </summary>
        public ConditionOrderData[] ConditionOrderDataArray
        {
            get { return _conditionOrderDataArray; }
            set { _conditionOrderDataArray = value; }
        }

        /// <summary>
        /// このインスタンスのクローンの作成を行います。
        /// </summary>
        /// <returns>作成されたクローン</returns>
        public object Clone()
        {
            ReportTriggerData reportTriggerData = new ReportTriggerData();
            // Starts from a new default instance and then overwrites every field. The arrays made
            // by that constructor are discarded further down.
            reportTriggerData.BSynchronous = _bSynchronous;
            reportTriggerData.BComplex = _bComplex;

            // The simple condition is cloned only when present. A null one stays null in the copy.
            if (_simpleConditionData != null)
            {
                reportTriggerData.SimpleConditionData = (TriggerConditionCompareData) _simpleConditionData.Clone();
            }
            else
            {
                reportTriggerData.SimpleConditionData = null;
            }

            reportTriggerData.ComplexType = _complexType;
            reportTriggerData.CombinationType = _combinationType;
            reportTriggerData.CountType = _countType;
            reportTriggerData.CountConditionType = _countConditionType;
            reportTriggerData.ICount = _iCount;
            reportTriggerData.OrderType = _orderType;
            reportTriggerData.BTimeout = _bTimeout;

            // Each array is rebuilt at the source's length, not the constructor's 8, 3 or 4, so an
            // array replaced through its setter with another size keeps that size in the copy. The
            // source arrays must be non-null, because their Length is read without a check. Null
            // slots are copied as null and the rest as their Clone results.
            reportTriggerData.ConditionCompareDataArray = new TriggerConditionCompareData[_conditionCompareDataArray.Length];
            for (int i = 0; i < _conditionCompareDataArray.Length; i++)
            {
                if (_conditionCompareDataArray[i] != null)
                {
                    reportTriggerData.ConditionCompareDataArray[i] =
                        (TriggerConditionCompareData) _conditionCompareDataArray[i].Clone();
                }
                else
                {
                    reportTriggerData.ConditionCompareDataArray[i] = null;
                }
            }

            // Same pattern for the count conditions. Each Clone result is cast back to
            // ConditionData, so a Clone that returned another type would make the cast throw
            // InvalidCastException.
            reportTriggerData.ConditionCountDataArray = new ConditionData[_conditionCountDataArray.Length];
            for (int i = 0; i < _conditionCountDataArray.Length; i++)
            {
                if (_conditionCountDataArray[i] != null)
                {
                    reportTriggerData.ConditionCountDataArray[i] =
                        (ConditionData) _conditionCountDataArray[i].Clone();
                }
                else
                {
                    reportTriggerData.ConditionCountDataArray[i] = null;
                }
            }

            // Order conditions use ConditionOrderData.Clone from this namespace, which in turn
            // clones its own ConditionData, so the copy goes two levels down.
            reportTriggerData.ConditionOrderDataArray = new ConditionOrderData[_conditionOrderDataArray.Length];
            for (int i = 0; i < _conditionOrderDataArray.Length; i++)
            {
                if (_conditionOrderDataArray[i] != null)
                {
                    reportTriggerData.ConditionOrderDataArray[i] =
                        (ConditionOrderData) _conditionOrderDataArray[i].Clone();
                }
                else
                {
                    reportTriggerData.ConditionOrderDataArray[i] = null;
                }
            }
            return reportTriggerData;
        }
    }
}
