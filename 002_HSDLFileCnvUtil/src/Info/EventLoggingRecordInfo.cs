// -----------------------------------------------------------------------------
//  C ＠WS11V(W05-00-07)
//      a
// -----------------------------------------------------------------------------
using System;
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Info
{
    // ------------------------------------------------------------------
    // Cxs@\
    // ------------------------------------------------------------------
    public class EventLoggingRecordInfo : ICloneable
    {
        // ------------------------------------------------------------------
        // oϐ
        // ------------------------------------------------------------------
        // C xiFCj
        private uint _dateTimeSecond = 0;

        // CicFCj
        private uint _dateTimeNanoSecond = 0;

        // Cxԍ
        private ushort _eventNo = 0;

        // Cxield
        private ushort _eventStatus = 0;

        // Cxil
        private List<EventLoggingDeviceInfo> _eventDeviceDataList = new List<EventLoggingDeviceInfo>();

        // g؋Cxit@Cp
        private string _eventName = string.Empty;

        // R
        private string _comment = string.Empty;

        // CE^Cv
        private TriggerType _triggerType = TriggerType.None;

        // ------------------------------------------------------------------
        // public lC^tF[Xi
        // ------------------------------------------------------------------
        // Cxil
        public List<EventLoggingDeviceInfo> EventDeviceDataList
        {
            // Getter only: device entries are added to this list, which Clone rebuilds element by
            // element.
            get { return _eventDeviceDataList; }

        }

        // C xiFCj
        public UInt32 DateTimeSecond
        {
            // Seconds and nanoseconds are held separately as unsigned 32-bit values; UInt32 is the
            // same type as the uint field.
            get { return _dateTimeSecond; }
            set { _dateTimeSecond = value; }
        }

        // CicFCj
        public UInt32 DateTimeNanoSecond
        {
            get { return _dateTimeNanoSecond; }
            set { _dateTimeNanoSecond = value; }
        }

        // Cxԍ
        public UInt16 EventNo
        {
            // Number and status are each 16-bit unsigned (0 to 65535); UInt16 is the same type as
            // ushort.
            get { return _eventNo; }
            set { _eventNo = value; }
        }

        // Cxield
        public UInt16 EventStatus
        {
            get { return _eventStatus; }
            set { _eventStatus = value; }
        }

        // g؋Cxit@Cp
        public string EventName
        {
            // Name and comment start as empty strings, not null.
            get { return _eventName; }
            set { _eventName = value; }
        }

        // R
        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }

        // CE^Cv
        public TriggerType TriggerType
        {
            // Starts as TriggerType.None until set.
            get { return _triggerType; }
            set { _triggerType = value; }
        }

        // ------------------------------------------------------------------
        // publicCX^X i
        // ------------------------------------------------------------------
        public object Clone()
        {
            // The device list is copied first, with each entry cloned through
            // EventLoggingDeviceInfo.Clone, then the scalar fields; strings are shared but
            // immutable.
            EventLoggingRecordInfo eventLoggingRecordInfo = new EventLoggingRecordInfo();

            // Cxil
            eventLoggingRecordInfo.EventDeviceDataList.Clear();
            foreach (var eventLoggingDeviceInfo in _eventDeviceDataList)
            {
                eventLoggingRecordInfo.EventDeviceDataList.Add(eventLoggingDeviceInfo.Clone() as EventLoggingDeviceInfo);
            }

            eventLoggingRecordInfo.DateTimeSecond = _dateTimeSecond;
            eventLoggingRecordInfo.DateTimeNanoSecond = _dateTimeNanoSecond;
            eventLoggingRecordInfo.EventNo = _eventNo;
            eventLoggingRecordInfo.EventStatus = _eventStatus;
            eventLoggingRecordInfo.EventName = _eventName;
            eventLoggingRecordInfo.Comment = _comment;
            eventLoggingRecordInfo.TriggerType = _triggerType;

            // Returned as object because of ICloneable, so callers cast it back.
            return eventLoggingRecordInfo;
        }

        // ------------------------------------------------------------------
        // Cxs
        // ------------------------------------------------------------------
        public EventLoggingRecordInfo()
        {
        }
    }
}
