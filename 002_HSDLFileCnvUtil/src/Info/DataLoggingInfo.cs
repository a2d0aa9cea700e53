// -----------------------------------------------------------------------------
//  C ＠WS11V(W05-00-07)
//      _[XLO
// -----------------------------------------------------------------------------
using System;
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Info
{
    // ------------------------------------------------------------------
    // _[XLO
    // ------------------------------------------------------------------
    public class DataLoggingInfo : ICloneable
    {
        // ------------------------------------------------------------------
        // oϐ
        // ------------------------------------------------------------------
        // Cibj
        private bool _isOutputDateTimeSecond = false;

        // Cic
        private bool _isOutputDateTimeNanoSecond = false;

        // Cx
        private bool _isOutputIndex = false;

        // g
        private bool _isOutputTrigger = false;

        // _[XLOObfR[h[Xꗗ
        private List<DataLoggingColInfo> _colDataList = new List<DataLoggingColInfo>();

        // _[XLOR[hꗗ
        private List<DataLoggingRecordInfo> _recordDataList = new List<DataLoggingRecordInfo>();

        // ------------------------------------------------------------------
        // public lC^tF[X
        // ------------------------------------------------------------------
        // Cibj
        public bool IsOutputDateTimeSecond
        {
            // Output flags all start false; Clone copies each of them to the new instance.
            get { return _isOutputDateTimeSecond; }
            set { _isOutputDateTimeSecond = value; }
        }

        // Cic
        public bool IsOutputDateTimeNanoSecond
        {
            get { return _isOutputDateTimeNanoSecond; }
            set { _isOutputDateTimeNanoSecond = value; }
        }

        // Cx
        public bool IsOutputIndex
        {
            get { return _isOutputIndex; }
            set { _isOutputIndex = value; }
        }

        // g
        public bool IsOutputTrigger
        {
            get { return _isOutputTrigger; }
            set { _isOutputTrigger = value; }
        }

        /// <summary>
        /// _[XLOObfR[h[Xꗗ
        /// </summary>
        public List<DataLoggingColInfo> ColDataList
        {
            // Getter only: entries are added to or removed from this one list, which is never
            // replaced.
            get { return _colDataList; }

        }

        /// <summary>
        /// _[XLOR[hꗗ
        /// </summary>
        public List<DataLoggingRecordInfo> RecordDataList
        {
            // Getter only, like ColDataList; Clone fills the copy's list through this property.
            get { return _recordDataList; }

        }

        // ------------------------------------------------------------------
        // publicCX^X i
        // ------------------------------------------------------------------
        public object Clone()
        {
            // Deep copy: the four flags are copied, then every column and every record is cloned
            // one by one, so the new object shares no list or column entry with this one.
            DataLoggingInfo dataLoggingInfo = new DataLoggingInfo();
            dataLoggingInfo.IsOutputDateTimeSecond = _isOutputDateTimeSecond;
            dataLoggingInfo.IsOutputDateTimeNanoSecond = _isOutputDateTimeNanoSecond;
            dataLoggingInfo.IsOutputIndex = _isOutputIndex;
            dataLoggingInfo.IsOutputTrigger = _isOutputTrigger;
            // Clear empties the new list before the copies are added in the same order as the
            // source.
            dataLoggingInfo.ColDataList.Clear();
            foreach (var dataLoggingColInfo in _colDataList)
            {
                // The "as" cast gives null for any other type; DataLoggingColInfo.Clone returns a
                // DataLoggingColInfo, so each added entry is a real copy.
                dataLoggingInfo.ColDataList.Add(dataLoggingColInfo.Clone() as DataLoggingColInfo);
            }
            dataLoggingInfo.RecordDataList.Clear();
            foreach (var dataLoggingRecordInfo in _recordDataList)
            {
                // How deep each record copy goes is decided by DataLoggingRecordInfo.Clone.
                dataLoggingInfo.RecordDataList.Add(dataLoggingRecordInfo.Clone() as DataLoggingRecordInfo);
            }
            return dataLoggingInfo;
        }
    }
}
