/*
 * Holds one data logging record: a timestamp split into whole seconds and nanoseconds, an index, a
 * trigger type and the data values as text in column order. The scalar properties read and write
 * their fields directly. The value list has only a getter, so callers fill it in place, and Clone
 * gives each copy its own list.
 */
using System;
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Info
{
    /// <summary>
    /// データロギングの1レコード情報
    /// </summary>
    public class DataLoggingRecordInfo : ICloneable
    {
        /// <summary>
        /// 日時（秒）
        /// </summary>
        private uint _dateTimeSecond = 0;

        /// <summary>
        /// 日時（ナノ秒）
        /// </summary>
        private uint _dateTimeNanoSecond = 0;

        /// <summary>
        /// インデックス
        /// </summary>
        private uint _index = 0;

        /// <summary>
        /// トリガ種別
        /// </summary>
        private TriggerType _triggerType = TriggerType.None;

        /// <summary>
        /// データ値テキストのリスト（列順）
        /// </summary>
        private List<string> _dataList = new List<string>();

        /// <summary>
        /// 日時（秒）
        /// </summary>
        public uint DateTimeSecond
        {
            get { return _dateTimeSecond; }
            set { _dateTimeSecond = value; }
        }

        /// <summary>
        /// 日時（ナノ秒）
        /// </summary>
        public uint DateTimeNanoSecond
        {
            get { return _dateTimeNanoSecond; }
            set { _dateTimeNanoSecond = value; }
        }

        /// <summary>
        /// インデックス
        /// </summary>
        public uint Index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// トリガ種別
        /// </summary>
        public TriggerType TriggerType
        {
            get { return _triggerType; }
            set { _triggerType = value; }
        }

        /// <summary>
        /// データ値テキストのリスト
        /// </summary>
        public List<string> DataList
        {
            // There is no setter, so the list object stays the one created with the record and
            // only its contents change.
            get { return _dataList; }
        }

        /// <summary>
        /// 複製を作成する。
        /// </summary>
        /// <returns>複製</returns>
        public object Clone()
        {
            // MemberwiseClone copies the numeric fields and the enum, but it also copies the list
            // reference, which would leave both records sharing one list.
            DataLoggingRecordInfo obj = (DataLoggingRecordInfo)MemberwiseClone();
            // A new list holding the same strings means that adding to or removing from the copy's
            // values leaves the original record untouched.
            obj._dataList = new List<string>(_dataList);
            return obj;
        }
    }
}
