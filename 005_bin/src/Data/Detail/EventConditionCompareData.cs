/*
 * Describes one condition of an event: which entry in the device list it checks (by array index)
 * and the comparison type. It also holds the value to compare against, as a number string or an
 * on/off bit value, and whether and at what value the condition is restored. All members are value
 * types or strings, so Clone's member-wise copy is fully independent of the source.
 */
using System;
using P = GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// イベント条件判定情報
    /// </summary>
    [Serializable]
    public class EventConditionCompareData : ICloneable
    {
        /// <summary>クラスコード</summary>
        private const UInt16 CLASS_CODE = 4415;
        #region Field

        /// <summary>メンバ変数_デバイス情報内の配列インデックス</summary>
        private int _iDeviceDataIndex;
        /// <summary>メンバ変数_条件種別</summary>
        private CompareConditionType _compareConditionType;
        /// <summary>メンバ変数_数値観測値</summary>
        private String _strObservedValue;
        /// <summary>メンバ変数_ビット観測値種別</summary>
        private BitValueType _bitObservedValueType;
        /// <summary>メンバ変数_復帰の有無</summary>
        private bool _bRestore;
        /// <summary>メンバ変数_復帰観測値</summary>
        private String _strRestoredValue;
        #endregion

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EventConditionCompareData()
        {
            // -1 is not a valid array index and marks that no device entry has been chosen yet.
            // Readers must check for it before indexing.
            _iDeviceDataIndex = -1;  // デバイス情報内の配列インデックス
            _compareConditionType = CompareConditionType.Equal; // 条件種別
            _strObservedValue = "";   // 数値観測値
            // The bit value starts as None here, unlike the monitoring condition class, which
            // starts at On.
            _bitObservedValueType = BitValueType.None; // ビット観測値種別
            _bRestore = false;; // 復帰の有無
            _strRestoredValue = ""; // 復帰観測値
        }
        #endregion

        #region Property
        
        /// <summary>デバイス情報内の配列インデックス</summary>
        public int IDeviceDataIndex
        {
            get { return this._iDeviceDataIndex; }
            set { this._iDeviceDataIndex = value; }
        }
        /// <summary>条件種別</summary>
        public CompareConditionType CompareConditionType
        {
            get { return this._compareConditionType; }
            set { this._compareConditionType = value; }
        }
        /// <summary>数値観測値</summary>
        public String StrObservedValue
        {
            get { return this._strObservedValue; }
            set { this._strObservedValue = value; }
        }
        /// <summary>ビット観測値(0,1をやめてオン，オフにした)</summary>
        public BitValueType BitObservedValueType
        {
            get { return this._bitObservedValueType; }
            set { this._bitObservedValueType = value; }
        }
        /// <summary>復帰の有無</summary>
        public bool BRestore
        {
            get { return this._bRestore; }
            set { this._bRestore = value; }
        }
        /// <summary>復帰観測値</summary>
        public String StrRestoredValue
        {
            get { return this._strRestoredValue; }
            set { this._strRestoredValue = value; }
        }
        public string StrConditionType
        {
            // The text is a fixed resource and does not depend on CompareConditionType or any
            // other field.
            get { return P.Resources.EventConditionCompareDataConditionTypeText; }
        }
        #endregion

        #region ICloneable メンバ

        /// <summary>
        /// 複製します
        /// </summary>
        /// <returns>複製されたオブジェクト</returns>
        public object Clone()
        {
            // The object initializer runs after the constructor defaults, so every default is
            // replaced by the source's values.
            return new EventConditionCompareData()
            {
                IDeviceDataIndex = _iDeviceDataIndex,
                CompareConditionType = _compareConditionType,
                StrObservedValue = _strObservedValue,
                BitObservedValueType = _bitObservedValueType,
                BRestore = _bRestore,
                StrRestoredValue = _strRestoredValue,
            };
        }
        #endregion
    }
}
