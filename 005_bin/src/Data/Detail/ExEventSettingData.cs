/*
 * Bundles an event setting with two arrays of extended entries, one for conditions and one for
 * batch reads. The constructor creates the event setting, sets its interval ISecond to 100, and
 * allocates both arrays with every slot null, so callers fill slots by index. Clone rebuilds the
 * whole structure with per-element clones.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// 拡張イベント設定情報を保持するデータクラスです。
    /// </summary>
    [Serializable]
    public class ExEventSettingData : ICloneable
    {
        private EventSettingData _eventSettingData;

        private ExEventConditionData[] _exEventConditionDataArray;

        private ExEventConditionDeviceBatchReadData[] _exEventBatchReadDataArray;

        /// <summary>
        /// 拡張イベント設定情報を作成します。
        /// </summary>
        public ExEventSettingData()
        {
            _eventSettingData = new EventSettingData();
            // Set right after construction, so a new extended setting starts at 100 instead of the
            // value EventSettingData's constructor gave its interval data.
            _eventSettingData.EventIntervalData.ISecond = 100;

            // Fixed capacities of 10000 and 16 slots. The setters accept arrays of any length, and
            // Clone follows the source's actual length.
            _exEventConditionDataArray = new ExEventConditionData[10000];
            _exEventBatchReadDataArray = new ExEventConditionDeviceBatchReadData[16];
        }

        /// <summary>
        /// イベント設定情報を取得または設定します。
        /// </summary>
        public EventSettingData EventSettingData
        {
            get { return _eventSettingData; }
            set { _eventSettingData = value; }
        }

        /// <summary>
        /// 拡張デバイス一括読出し条件情報を取得または設定します。
        /// </summary>
        public ExEventConditionData[] ExEventConditionDataArray
        {
            get { return _exEventConditionDataArray; }
            set { _exEventConditionDataArray = value; }
        }

        /// <summary>
        /// 拡張デバイス一括読出し情報を取得または設定します。
        /// </summary>
        public ExEventConditionDeviceBatchReadData[] ExEventBatchReadDataArray
        {
            get { return _exEventBatchReadDataArray; }
            set { _exEventBatchReadDataArray = value; }
        }
       
        /// <summary>
        /// 拡張イベント設定情報のクローンの作成を行います。
        /// </summary>
        /// <returns>作成されたクローン</returns>
        public object Clone()
        {
            ExEventSettingData exEventSettingData = new ExEventSettingData();
            // _eventSettingData and both arrays are dereferenced without null checks, so they must
            // be non-null when Clone is called. The arrays made by the constructor call above are
            // replaced, so the clone's lengths match the source, not the defaults.
            exEventSettingData.EventSettingData = _eventSettingData.Clone() as EventSettingData;

            // 拡張デバイス一括読出し条件情報のクローン作成
            exEventSettingData.ExEventConditionDataArray = new ExEventConditionData[_exEventConditionDataArray.Length];
            for (int i = 0; i < _exEventConditionDataArray.Length; i++)
            {
                // Null slots stay null. Filled slots receive the element's own Clone result rather
                // than the source element reference.
                if (_exEventConditionDataArray[i] != null)
                {
                    exEventSettingData.ExEventConditionDataArray[i] = 
                        _exEventConditionDataArray[i].Clone() as ExEventConditionData;
                }
                else
                {
                    exEventSettingData.ExEventConditionDataArray[i] = null;
                }
            }

            // 拡張デバイス一括読出し情報のクローン作成
            exEventSettingData.ExEventBatchReadDataArray = new ExEventConditionDeviceBatchReadData[_exEventBatchReadDataArray.Length];
            for (int i = 0; i < _exEventBatchReadDataArray.Length; i++)
            {
                if (_exEventBatchReadDataArray[i] != null)
                {
                    exEventSettingData.ExEventBatchReadDataArray[i] =
                        _exEventBatchReadDataArray[i].Clone() as ExEventConditionDeviceBatchReadData;
                }
                else
                {
                    exEventSettingData.ExEventBatchReadDataArray[i] = null;
                }
            }

            return exEventSettingData;
        }
    }
}
