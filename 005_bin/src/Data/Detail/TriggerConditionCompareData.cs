/*
 * Holds one trigger condition entry: its condition type, a ConditionData, timing values for
 * constant-cycle, watch-interval and monthly sends, and three indexes into event and logging
 * settings. The properties are plain get/set over private fields with no validation, so any range
 * or consistency checks must happen in the callers. The constructor fills every field with a
 * default, and Clone relies on that to start a new instance before it overwrites each value.
 * StrConditionType turns the condition type into localized display text. Because the class is
 * marked Serializable, every field type, ConditionData included, must also be serializable for an
 * instance to serialize.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>トリガ設定情報と比較条件グループ情報</summary>
    [Serializable()]
    public class TriggerConditionCompareData : ICloneable
    {
        #region 定数メンバ
        private const UInt16 CLASS_CODE = 4411;
        #endregion

        #region プロパティ

        /// <summary>トリガ条件種別を取得/設定する</summary>
        public TriggerConditionType TriggerConditionType
        {
            get
            {
                return this._triggerConditionType;
            }
            set
            {
                this._triggerConditionType = value;
            }
        }

        /// <summary>条件情報を取得/設定する</summary>
        public ConditionData ConditionData
        {
            get
            {
                return this._conditionData;
            }
            set
            {
                // Accepts null without complaint; Clone checks for null and keeps it as null in
                // the copy.
                this._conditionData = value;
            }
        }

        /// <summary>一定サイクル送信間隔時間を取得/設定する</summary>
        public int IConstantInterval
        {
            get
            {
                return this._iConstantInterval;
            }
            set
            {
                this._iConstantInterval = value;
            }
        }

        /// <summary>送信ウォッチ時間の間隔時間を取得/設定する</summary>
        public int IIntervalTime
        {
            get
            {
                return this._iIntervalTime;
            }
            set
            {
                this._iIntervalTime = value;
            }
        }

        /// <summary>送信ウォッチ時間のインターバルの単位を取得/設定する</summary>
        public TimeUnitType IntervalTimeUnitType
        {
            get
            {
                return this._intervalTimeUnitType;
            }
            set
            {
                this._intervalTimeUnitType = value;
            }
        }

        /// <summary>送信ウォッチ時間のオフセットの有無を取得/設定する</summary>
        public bool BIntervalTimeOffset
        {
            get
            {
                return this._bIntervalTimeOffset;
            }
            set
            {
                this._bIntervalTimeOffset = value;
            }
        }

        /// <summary>送信ウォッチ時間のオフセットを取得/設定する</summary>
        public int IIntervalTimeOffset
        {
            get
            {
                return this._iIntervalTimeOffset;
            }
            set
            {
                // Stored whether or not BIntervalTimeOffset is true, because the flag and the
                // offset value are separate fields.
                this._iIntervalTimeOffset = value;
            }
        }

        /// <summary>月サイクル送信の月種別を取得/設定する</summary>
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

        /// <summary>月サイクル送信の日種別を取得/設定する</summary>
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

        /// <summary>月サイクル送信の時種別を取得/設定する</summary>
        public HourType HourType
        {
            get
            {
                return this._hourType;
            }
            set
            {
                this._hourType = value;
            }
        }

        /// <summary>月サイクル送信の分種別を取得/設定する</summary>
        public MinuteType MinuteType
        {
            get
            {
                return this._minuteType;
            }
            set
            {
                this._minuteType = value;
            }
        }

        /// <summary>月サイクル送信の秒種別を取得/設定する</summary>
        public SecondType SecondType
        {
            get
            {
                return this._secondType;
            }
            set
            {
                this._secondType = value;
            }
        }

        /// <summary>イベント設定のインデックスを取得/設定する</summary>
        public int IEventSettingDataIndex
        {
            get
            {
                return this._iEventSettingDataIndex;
            }
            set
            {
                this._iEventSettingDataIndex = value;
            }
        }

        /// <summary>イベント条件のインデックスを取得/設定する</summary>
        public int IEventConditionDataIndex
        {
            get
            {
                return this._iEventConditionDataIndex;
            }
            set
            {
                this._iEventConditionDataIndex = value;
            }
        }

        /// <summary>ロギング設定のインデックスを取得/設定する</summary>
        public int ILoggingSettingDataIndex
        {
            get
            {
                return this._iLoggingSettingDataIndex;
            }
            set
            {
                this._iLoggingSettingDataIndex = value;
            }
        }

        /// <summary>条件種別の文字列を取得する</summary>
        public String StrConditionType
        {
            get
            {
                // Each of the eight listed TriggerConditionType values maps to its own string in
                // Properties.Resources. A type without a case here falls through to default.
                switch (this._triggerConditionType)
                {
                    case TriggerConditionType.Device:
                        return Properties.Resources.TriggerConditionTypeDeviceText;
                    case TriggerConditionType.Cycle:
                        return Properties.Resources.TriggerConditionTypeCycleText;
                    case TriggerConditionType.Time:
                        return Properties.Resources.TriggerConditionTypeTimeText;
                    case TriggerConditionType.Unit:
                        return Properties.Resources.TriggerConditionTypeUnitText;
                    case TriggerConditionType.Event:
                        return Properties.Resources.TriggerConditionTypeEventText;
                    case TriggerConditionType.Trigger:
                        return Properties.Resources.TriggerConditionTypeTriggerText;
                    case TriggerConditionType.Logging:
                        return Properties.Resources.TriggerConditionTypeLoggingText;
                    case TriggerConditionType.Interval:
                        return Properties.Resources.TriggerConditionTypeIntervalText;
                    default:
                        // Any other value, such as an integer cast to the type, yields null rather
                        // than an exception, so callers that show this text must handle null.
                        return null;
                }
            }
        }
        #endregion

        #region メソッド

        /// <summary>コンストラクタ</summary>
        public TriggerConditionCompareData()
        {
            // A new entry starts as a Device condition with its own empty ConditionData, so
            // ConditionData is non-null until a caller replaces it.
            this._triggerConditionType = TriggerConditionType.Device;
            this._conditionData        = new ConditionData();

            // Defaults are a constant interval of 60 and a watch interval of 1 with unit Hour. The
            // offset flag starts off while the offset value is preset to 1, so switching the flag
            // on without setting a value gives an offset of 1.
            this._iConstantInterval = 60;
            this._iIntervalTime = 1;
            this._intervalTimeUnitType = TimeUnitType.Hour;
            this._bIntervalTimeOffset = false;
            this._iIntervalTimeOffset = 1;

            // Every part of the monthly send, from month down to second, starts at None.
            this._monthType = MonthType.None;
            this._dayType = DayType.None;
            this._hourType = HourType.None;
            this._minuteType = MinuteType.None;
            this._secondType = SecondType.None;

            //-------------------------------
            // 付属情報を初期化
            //-------------------------------
            _iEventSettingDataIndex     = -1;
            // These three indexes begin at -1, a value that no zero-based list position takes, and
            // Clone copies them unchanged.
            _iEventConditionDataIndex   = -1;
            _iLoggingSettingDataIndex   = -1;
        }

        /// <summary>複製を返す</summary>
        /// <returns> 複製されたオブジェクト </returns>
        public object Clone()
        {
            // The default constructor runs first, so the ConditionData it creates is thrown away
            // when the next step overwrites it.
            TriggerConditionCompareData conditionCompareData = new TriggerConditionCompareData();

            conditionCompareData.TriggerConditionType = this._triggerConditionType;
            // ConditionData is copied through its own Clone so that edits made on the copy don't
            // reach the source. A null ConditionData stays null instead of throwing.
            conditionCompareData.ConditionData = (this._conditionData != null) ? (ConditionData)this._conditionData.Clone() : null;

            // The remaining members are copied by plain assignment through the public setters,
            // which store the values as given.
            conditionCompareData.IConstantInterval = this._iConstantInterval;
            conditionCompareData.IIntervalTime = this._iIntervalTime;
            conditionCompareData.IntervalTimeUnitType = this._intervalTimeUnitType;
            conditionCompareData.BIntervalTimeOffset = this._bIntervalTimeOffset;
            conditionCompareData.IIntervalTimeOffset = this._iIntervalTimeOffset;

            conditionCompareData.MonthType = this._monthType;
            conditionCompareData.DayType = this._dayType;
            conditionCompareData.HourType = this._hourType;
            conditionCompareData.MinuteType = this._minuteType;
            conditionCompareData.SecondType = this._secondType;

            //-------------------------------
            // 付属情報を追加
            //-------------------------------
            conditionCompareData.IEventSettingDataIndex     = this._iEventSettingDataIndex;
            // The indexes are copied as they are, so the clone refers to the same event and
            // logging positions as the source.
            conditionCompareData.IEventConditionDataIndex   = this._iEventConditionDataIndex;
            conditionCompareData.ILoggingSettingDataIndex   = this._iLoggingSettingDataIndex;

            // Returned as object to meet ICloneable, so callers cast it back to
            // TriggerConditionCompareData.
            return conditionCompareData;
        }
        #endregion

        #region プライベート メンバ
        /// <summary>トリガ条件種別</summary>
        private TriggerConditionType    _triggerConditionType;
        /// <summary>条件情報</summary>
        private ConditionData           _conditionData;

        /// <summary>一定サイクル送信間隔時間</summary>
        private int                     _iConstantInterval;
        /// <summary>送信ウォッチ時間の間隔時間</summary>
        private int                     _iIntervalTime;
        /// <summary>送信ウォッチ時間のインターバルの単位</summary>
        private TimeUnitType            _intervalTimeUnitType;
        /// <summary>送信ウォッチ時間のオフセットの有無</summary>
        private bool                    _bIntervalTimeOffset;
        /// <summary>送信ウォッチ時間のオフセット</summary>
        private int                     _iIntervalTimeOffset;
        /// <summary>月サイクル送信の月種別</summary>
        private MonthType               _monthType;
        /// <summary>月サイクル送信の日種別</summary>
        private DayType                 _dayType;
        /// <summary>月サイクル送信の時種別</summary>
        private HourType                _hourType;
        /// <summary>月サイクル送信の分種別</summary>
        private MinuteType              _minuteType;
        /// <summary>月サイクル送信の秒種別</summary>
        private SecondType              _secondType;

        //---------------------------
        // 付属情報
        //---------------------------
        /// <summary>イベント設定のインデックス</summary>
        private int                     _iEventSettingDataIndex;
        /// <summary>イベント条件のインデックス</summary>
        private int                     _iEventConditionDataIndex;
        /// <summary>ロギング設定のインデックス</summary>
        private int                     _iLoggingSettingDataIndex;
        #endregion
    }
}
