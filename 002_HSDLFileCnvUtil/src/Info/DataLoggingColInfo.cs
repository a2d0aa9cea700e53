// -----------------------------------------------------------------------------
//  C ＠WS11V(W05-00-07)
//      _[XLOObfR[h[XL
// -----------------------------------------------------------------------------
using System;
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Info
{
    // ------------------------------------------------------------------
    // _[XLOObfR[h
    // ------------------------------------------------------------------
    public class DataLoggingColInfo : ICloneable
    {
        // ------------------------------------------------------------------
        // oϐ
        // ------------------------------------------------------------------
        // f[^O
        private string _dataName = string.Empty;

        // f^
        private DataType _dataType = DataType.None;

        // fTCY
        private UInt16 _dataSize = 0;

        // ------------------------------------------------------------------
        // public lC^tF[X
        // ------------------------------------------------------------------
        // f[^
        public string DataName
        {
            // A new instance starts with an empty name, DataType.None and size 0.
            get { return _dataName; }
            set { _dataName = value; }
        }

        // f^
        public DataType DataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }

        // fTCY
        public UInt16 DataSize
        {
            // UInt16, so the size ranges from 0 to 65535.
            get { return _dataSize; }
            set { _dataSize = value; }
        }

        // ------------------------------------------------------------------
        // publicCX^X i
        // ------------------------------------------------------------------
        public object Clone()
        {
            // Copies all three fields into a new instance; they are value types or immutable
            // strings, so the copy shares nothing that can change.
            DataLoggingColInfo DataLoggingColInfo = new DataLoggingColInfo()
            {
                DataName = _dataName, 
                DataType = _dataType,
                DataSize = _dataSize, 
            };
            // Returned as object because of ICloneable; callers cast it back.
            return DataLoggingColInfo;
        }
    }
}
