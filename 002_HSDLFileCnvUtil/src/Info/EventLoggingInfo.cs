// -----------------------------------------------------------------------------
//  C ＠WS11V(W05-00-07)
//      Cxt@Cl[Wꗗ,, Cx}
// -----------------------------------------------------------------------------
using System;
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Info
{
    // ------------------------------------------------------------------
    // Cxt@Cl[Wꗗ,, Cx}
    // ------------------------------------------------------------------
    public class EventLoggingInfo : ICloneable
    {
        // ------------------------------------------------------------------
        // oϐ
        // ------------------------------------------------------------------
        // xi
        private bool _isOutputDateTimeNanoSecond = false;

        // Cx
        private bool _isOutputEventName = false;

        // R
        private bool _isOutputComment = false;

        // Cxꗗ
        private bool _isOutputEventNameList = false;

        // d@Ef[^ꗗ
        private bool _isOutputDataNameList = false;

        // Cxꗗ
        private List<EventLoggingRecordInfo> _recordDataList = new List<EventLoggingRecordInfo>();

        // ------------------------------------------------------------------
        // public lC^tF[X
        // ------------------------------------------------------------------
        // xi
        public bool IsOutputDateTimeNanoSecond
        {
            // All five output flags start false and are copied one to one by Clone.
            get { return _isOutputDateTimeNanoSecond; }
            set { _isOutputDateTimeNanoSecond = value; }
        }

        // Cx
        public bool IsOutputEventName
        {
            get { return _isOutputEventName; }
            set { _isOutputEventName = value; }
        }

        // R
        public bool IsOutputComment
        {
            get { return _isOutputComment; }
            set { _isOutputComment = value; }
        }

        // Cxꗗ
        public bool IsOutputEventNameList
        {
            get { return _isOutputEventNameList; }
            set { _isOutputEventNameList = value; }
        }

        // d@Ef[^ꗗ
        public bool IsOutputDataNameList
        {
            get { return _isOutputDataNameList; }
            set { _isOutputDataNameList = value; }
        }

        // Cxꗗ
        public List<EventLoggingRecordInfo> RecordDataList
        {
            // Getter only: callers add records to this list, and the list object itself is never
            // replaced.
            get { return _recordDataList; }

        }

        // ------------------------------------------------------------------
        // publicCX^X i
        // ------------------------------------------------------------------
        public object Clone()
        {
            // Copies the five flags, then clones every record, and each record clone in turn
            // clones its device entries, so no mutable part is shared across the three levels.
            EventLoggingInfo EventLoggingInfo = new EventLoggingInfo();
            EventLoggingInfo.IsOutputDateTimeNanoSecond = _isOutputDateTimeNanoSecond;
            EventLoggingInfo.IsOutputEventName = _isOutputEventName;
            EventLoggingInfo.IsOutputComment = _isOutputComment;
            EventLoggingInfo.IsOutputEventNameList = _isOutputEventNameList;
            EventLoggingInfo.IsOutputDataNameList = _isOutputDataNameList;
            // Clear empties the new list before the cloned records are added in source order.
            EventLoggingInfo.RecordDataList.Clear();
            foreach (var EventLoggingRecordInfo in _recordDataList)
            {
                // The "as" cast yields null for any other type; EventLoggingRecordInfo.Clone
                // returns its own type, so each entry is a copy.
                EventLoggingInfo.RecordDataList.Add(EventLoggingRecordInfo.Clone() as EventLoggingRecordInfo);
            }
            return EventLoggingInfo;
        }
    }
}
