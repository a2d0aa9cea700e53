/*
 * Holds one event condition setting: the name, the occurrence and restoration comments, and the
 * output flag. It also holds either one simple compare condition or, for a complex event, one of
 * three slot arrays chosen by ComplexType (compare, count or order). The string properties turn
 * this state into display text. StrEventType and StrConditionCount both branch on BComplex first
 * and ComplexType second, so these two values together decide which array counts. Clone
 * deep-copies every nested condition and keeps the array lengths and the null slots.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

//イベント条件情報
namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// イベント条件情報
    /// </summary>
    [Serializable()]
    public class EventConditionData : ICloneable
    {
        /// <summary>
        /// AppErrorが対象（0）+詳細データ（4000）+EventConditionDataコード(390)
        /// </summary>
        private const UInt16 CLASS_CODE = 4390;

        #region メンバ変数
        /// <summary>
        /// イベント条件比較情報
        /// </summary>
        private EventConditionCompareData[] _conditionCompareDataArray;
        /// <summary>
        /// イベント名称
        /// </summary>
        private string _strEventName;
        /// <summary>
        /// 発生時コメント
        /// </summary>
        private string _strOccurrenceComment;
        /// <summary>
        /// 復旧時コメント
        /// </summary>
        private string _strRestorationComment;
        /// <summary>
        /// デバイスデータ出力
        /// </summary>
        private bool _bOutput;
        /// <summary>
        /// 複合条件イベント
        /// </summary>
        private bool _bComplex;
        /// <summary>
        /// 単純条件イベント設定データ
        /// </summary>
        private EventConditionCompareData _simpleConditionData;
        /// <summary>
        /// 複合条件イベント種別
        /// </summary>
        private ComplexType _complexType;
        /// <summary>
        /// 複合条件イベント比較条件結合条件
        /// </summary>
        private CombinationType _combinationType;
        /// <summary>
        /// 複合条件イベントカウント条件カウント条件
        /// </summary>
        private CountType _countType;
        /// <summary>
        /// 複合条件イベントカウント条件比較条件
        /// </summary>
        private CompareConditionType _countConditionType;
        /// <summary>
        /// 複合条件イベントカウント条件カウント回数
        /// </summary>
        private int _iCount;
        /// <summary>
        /// 複合条件イベントオーダー条件順序条件
        /// </summary>
        private OrderType _orderType;
        /// <summary>
        /// 複合条件イベントオーダー条件有効監視時間
        /// </summary>
        private bool _bTimeout;
        /// <summary>
        /// 複合条件イベントカウント条件比較条件データ
        /// </summary>
        private ConditionData[] _conditionCountDataArray;
        /// <summary>
        /// 複合条件イベントオーダー条件比較条件データ
        /// </summary>
        private ConditionOrderData[] _conditionOrderDataArray;
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EventConditionData()
        {
            //マルチコンテナの場合の初期化
            _conditionCompareDataArray = new EventConditionCompareData[4];

            //各データを初期化
            _strEventName = "";
            // GetCodePageInit is called twice. The fixed English comments are used only when its
            // result is neither 1252 nor equal to GetProjectCheckMode(); in every other case the
            // resource texts are used.
            if (AppUtil.GetCodePageInit() != 1252 && AppUtil.GetCodePageInit() != AppUtil.GetProjectCheckMode())
            {
                //初期値
                _strOccurrenceComment = "Occurrence";
                _strRestorationComment = "Restoration";
            }
            else
            {
                _strOccurrenceComment = Properties.Resources.OccurrenceCommentInitText;
                _strRestorationComment = Properties.Resources.RestorationCommentInitText;
            }
            // Defaults give a simple event whose compare condition already exists, so
            // StrConditionCount reads 1 for a new object. If only BComplex is set to true, the
            // type is Compare, and with all four compare slots null the count reads 0.
            _bOutput = false;
            _bComplex = false;
            _simpleConditionData = new EventConditionCompareData();
            // These complex-event settings take effect only once BComplex is true. A simple event
            // keeps them but ignores them in StrEventType and StrConditionCount.
            _complexType = ComplexType.Compare;
            _combinationType = CombinationType.And;
            _countType = CountType.EndCondition;
            _countConditionType = CompareConditionType.GreaterThan;
            _iCount = 0;
            _orderType = OrderType.DifferentOrder;
            // The count array has 3 slots and the order array has 4. All slots start null, and a
            // slot counts as a condition only after a caller fills it.
            _bTimeout = true;
            //マルチコンテナの場合の初期化
            _conditionCountDataArray = new ConditionData[3];
            //マルチコンテナの場合の初期化
            _conditionOrderDataArray = new ConditionOrderData[4];
        }
        #endregion

        #region パブリックプロパティ
        /// <summary>
        /// イベント条件比較情報プロパティ
        /// </summary>
        public EventConditionCompareData[] ConditionCompareDataArray
        {
            get { return _conditionCompareDataArray; }
            set { _conditionCompareDataArray = value; }
        }

        /// <summary>
        /// イベント名称プロパティ
        /// </summary>
        public string StrEventName
        {
            get { return _strEventName; }
            set { _strEventName = value; }
        }

        /// <summary>
        /// 発生時コメントプロパティ
        /// </summary>
        public string StrOccurrenceComment
        {
            get { return _strOccurrenceComment; }
            set { _strOccurrenceComment = value; }
        }

        /// <summary>
        /// 復旧時コメントプロパティ
        /// </summary>
        public string StrRestorationComment
        {
            get { return _strRestorationComment; }
            set { _strRestorationComment = value; }
        }

        /// <summary>
        /// デバイスデータ出力プロパティ
        /// </summary>
        public bool BOutput
        {
            get { return _bOutput; }
            set { _bOutput = value; }
        }

        /// <summary>
        /// 複合条件イベントプロパティ
        /// </summary>
        public bool BComplex
        {
            get { return _bComplex; }
            set { _bComplex = value; }
        }

        /// <summary>
        /// 単純条件イベント設定データプロパティ
        /// </summary>
        public EventConditionCompareData SimpleConditionData
        {
            get { return _simpleConditionData; }
            set { _simpleConditionData = value; }
        }

        /// <summary>
        /// 複合条件イベント種別プロパティ
        /// </summary>
        public ComplexType ComplexType
        {
            get { return _complexType; }
            set { _complexType = value; }
        }

        /// <summary>
        /// 複合条件イベント比較条件結合条件プロパティ
        /// </summary>
        public CombinationType CombinationType
        {
            get { return _combinationType; }
            set { _combinationType = value; }
        }

        /// <summary>
        /// 複合条件イベントカウント条件カウント条件プロパティ
        /// </summary>
        public CountType CountType
        {
            get { return _countType; }
            set { _countType = value; }
        }

        /// <summary>
        /// 複合条件イベントカウント条件比較条件プロパティ
        /// </summary>
        public CompareConditionType CountConditionType
        {
            get { return _countConditionType; }
            set { _countConditionType = value; }
        }

        /// <summary>
        /// 複合条件イベントカウント条件カウント回数プロパティ
        /// </summary>
        public int ICount
        {
            get { return _iCount; }
            set { _iCount = value; }
        }

        /// <summary>
        /// 複合条件イベントオーダー条件順序条件プロパティ
        /// </summary>
        public OrderType OrderType
        {
            get { return _orderType; }
            set { _orderType = value; }
        }

        /// <summary>
        /// 複合条件イベントオーダー条件有効監視時間プロパティ
        /// </summary>
        public bool BTimeout
        {
            get { return _bTimeout; }
            set { _bTimeout = value; }
        }

        /// <summary>
        /// 複合条件イベントカウント条件比較条件データプロパティ
        /// </summary>
        public ConditionData[] ConditionCountDataArray
        {
            get { return _conditionCountDataArray; }
            set { _conditionCountDataArray = value; }
        }

        /// <summary>
        /// 複合条件イベントオーダー条件比較条件データプロパティ
        /// </summary>
        public ConditionOrderData[] ConditionOrderDataArray
        {
            get { return _conditionOrderDataArray; }
            set { _conditionOrderDataArray = value; }
        }

        /// <summary>
        /// イベント種別
        /// </summary>
        public string StrEventType
        {
            get
            {
                // A simple event returns the simple text whatever ComplexType holds. A complex
                // event whose ComplexType is not Compare, Count or Order breaks out of the switch
                // and returns null, so callers must allow for a null type text.
                if (this._bComplex == true)
                {
                    switch (this.ComplexType)
                    {
                        case ComplexType.Compare:
                            return Properties.Resources.EventTypeComplexCompareText;
                        case ComplexType.Count:
                            return Properties.Resources.EventTypeComplexCountText;
                        case ComplexType.Order:
                            return Properties.Resources.EventTypeComplexOrderText;
                        default:
                            break;
                    }
                }
                else
                {
                    return Properties.Resources.EventTypeSimpleText;
                }

                return null;
            }
        }

        /// <summary>
        /// 条件数
        /// </summary>
        public string StrConditionCount
        {
            get
            {
                // Counts the non-null slots in the one array selected by BComplex and ComplexType;
                // the other arrays are ignored. Example: BComplex true, ComplexType Count, and a
                // count array of null, a condition, a condition gives "2".
                int iConditionCountTmp = 0;
                if (this._bComplex == false)
                {
                    // For a simple event the count can only be 0 or 1, depending on whether
                    // SimpleConditionData is set.
                    if (this.SimpleConditionData != null)
                    {
                        iConditionCountTmp++;
                    }
                }
                else
                {
                    //複合条件
                    switch (this.ComplexType)
                    {
                        case ComplexType.Compare:
                            // foreach over a null array throws. The selected array must therefore
                            // be non-null when the count is read, even though its setter accepts
                            // null.
                            foreach (EventConditionCompareData conditionCompareDataTmp in this._conditionCompareDataArray)
                            {
                                if (conditionCompareDataTmp != null)
                                {
                                    iConditionCountTmp++;
                                }
                            }
                            break;
                        case ComplexType.Count:
                            foreach (ConditionData conditionDataTmp in this._conditionCountDataArray)
                            {
                                if (conditionDataTmp != null)
                                {
                                    iConditionCountTmp++;
                                }
                            }
                            break;
                        case ComplexType.Order:
                            foreach (ConditionOrderData conditionOrderDataTmp in this._conditionOrderDataArray)
                            {
                                if (conditionOrderDataTmp != null)
                                {
                                    iConditionCountTmp++;
                                }
                            }
                            break;
                        // A ComplexType outside the three known values leaves the count at 0, so
                        // the text reads "0".
                        default:
                            break;
                    }
                }

                // The count is returned as text for display, not as a number.
                return String.Format("{0}", iConditionCountTmp);
            }
        }

        /// <summary>
        /// デバイスデータ出力
        /// </summary>
        public string StrOutput
        {
            get
            {
                // Maps the output flag to one of two resource texts, so the display never shows a
                // raw true or false.
                if (this._bOutput == true)
                {
                    return Properties.Resources.EventConditionDataDeviceDataOutputOnText;
                }
                else
                {
                    return Properties.Resources.EventConditionDataDeviceDataOutputOffText;
                }
            }
        }
        #endregion

        #region ICloneable メンバ

        /// <summary>
        /// オブジェクトの複製を返す
        /// </summary>
        /// <returns>オブジェクトの複製</returns>
        public object Clone()
        {
            // The constructor's default arrays and default comments are replaced below. The copy
            // does not depend on the code page branch or on the default slot counts.
            EventConditionData clone = new EventConditionData();
            //マルチコンテナの場合のディープコピー
            clone.ConditionCompareDataArray = new EventConditionCompareData[this._conditionCompareDataArray.Length];
            // The copied array has the source's length, not the constructor's 4. An array a caller
            // replaced with one of another size keeps that size, and each non-null slot is cloned
            // into the same position.
            for(int iConditionCompareDataTmp = 0; iConditionCompareDataTmp < this._conditionCompareDataArray.Length; iConditionCompareDataTmp++)
            {
                if (this._conditionCompareDataArray[iConditionCompareDataTmp] != null)
                {
                    clone.ConditionCompareDataArray[iConditionCompareDataTmp] = (EventConditionCompareData)this._conditionCompareDataArray[iConditionCompareDataTmp].Clone();
                }
                else
                {
                    // Null slots stay null in the copy, so StrConditionCount gives the same count
                    // for the copy as for the source.
                    clone.ConditionCompareDataArray[iConditionCompareDataTmp] = null;
                }

            }
            // Strings are shared between the copy and the source. Strings are immutable, so this
            // still leaves the copy independent.
            clone.StrEventName = this._strEventName;
            clone.StrOccurrenceComment = this._strOccurrenceComment;
            clone.StrRestorationComment = this._strRestorationComment;
            clone.BOutput = this._bOutput;
            clone.BComplex = this._bComplex;
            //単純条件イベント設定データのディープコピー
            if (this._simpleConditionData != null)
            {
                // The simple condition is cloned, not shared, and a null simple condition stays
                // null. So StrConditionCount for a simple event gives the same 0 or 1.
                clone.SimpleConditionData = (EventConditionCompareData)this._simpleConditionData.Clone();
            }
            else
            {
                clone.SimpleConditionData = null;
            }

            clone.ComplexType = this._complexType;
            clone.CombinationType = this._combinationType;
            clone.CountType = this._countType;
            clone.CountConditionType = this._countConditionType;
            clone.ICount = this._iCount;
            clone.OrderType = this._orderType;
            clone.BTimeout = this._bTimeout;
            // Like the compare array above, both remaining arrays must be non-null, because their
            // Length is read. Each is copied at the source's length with every filled slot cloned.
            clone.ConditionCountDataArray = new ConditionData[this._conditionCountDataArray.Length];
            for(int iConditionCountDataTmp = 0; iConditionCountDataTmp < this._conditionCountDataArray.Length; iConditionCountDataTmp++)
            {
                if (this._conditionCountDataArray[iConditionCountDataTmp] != null)
                {
                    clone.ConditionCountDataArray[iConditionCountDataTmp] = (ConditionData)this._conditionCountDataArray[iConditionCountDataTmp].Clone();
                }
                else
                {
                    clone.ConditionCountDataArray[iConditionCountDataTmp] = null;
                } 
            }
            clone.ConditionOrderDataArray = new ConditionOrderData[this._conditionOrderDataArray.Length];

            for(int iConditionOrderDataTmp = 0; iConditionOrderDataTmp < this._conditionOrderDataArray.Length; iConditionOrderDataTmp++)
            {
                if (this._conditionOrderDataArray[iConditionOrderDataTmp] != null)
                {
                    clone.ConditionOrderDataArray[iConditionOrderDataTmp] = (ConditionOrderData)this._conditionOrderDataArray[iConditionOrderDataTmp].Clone();
                }
                else
                {
                    clone.ConditionOrderDataArray[iConditionOrderDataTmp] = null;
                } 
            }

            return clone;
        }
        #endregion
    }
}
