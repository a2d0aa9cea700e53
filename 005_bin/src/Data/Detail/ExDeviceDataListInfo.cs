/*
 * A row model for a list of ex-event device data. It holds an item kind, a data type and the
 * display strings for each column, and it derives an indentation level from the kind. There is no
 * constructor, so the strings start as null and the kind starts at the enum's zero value.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// ExDeviceDataList情報クラス。
    /// </summary>
    public class ExDeviceDataListInfo
    {
        /// <summary>
        /// The only input to Level. Changing it moves the row between the group level and the data
        /// level.
        /// </summary>
        private ExEventDataType _exEventDataType;

        private DataType _dataType;

        /// <summary>
        /// All of these text fields are plain display strings that callers fill in. Nothing here
        /// keeps them consistent with _dataType or with each other.
        /// </summary>
        private string _groupText;
        private string _deviceStartText;
        private string _deviceEndText;
        private string _dataTypeText;
        private string _sizeText;
        private string _scalingText;
        private string _outputTypeText;
        private string _useText;

        /// <summary>
        /// レベル。
        /// </summary>
        public int Level
        {
            get
            {
                // Group kinds (batch, random, current value and file name) map to 0 and their
                // matching data kinds map to 1, which places data rows one step below their group.
                // For example, CurrentValueData gives 1 and CurrentValueGroup gives 0. Any other
                // value, including the zero value of a new instance, falls to default and gives 0.
                switch (_exEventDataType)
                {
                    case ExEventDataType.MonitoringBatchGroup:
                    case ExEventDataType.MonitoringRandomGroup:
                    case ExEventDataType.CurrentValueGroup:
                    case ExEventDataType.FileNameGroup:
                        return 0;
                    case ExEventDataType.MonitoringBatchData:
                    case ExEventDataType.MonitoringRandomData:
                    case ExEventDataType.CurrentValueData:
                    case ExEventDataType.FileNameData:
                        return 1;
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// ExEvent用データタベル項目種別。
        /// </summary>
        public ExEventDataType ExEventDataType
        {
            get { return _exEventDataType; }
            set { _exEventDataType = value; }
        }

        public DataType DataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }

        public string GroupText
        {
            get { return _groupText; }
            set { _groupText = value; }
        }
        public string DeviceStartText
        {
            get { return _deviceStartText; }
            set { _deviceStartText = value; }
        }
        public string DeviceEndText
        {
            get { return _deviceEndText; }
            set { _deviceEndText = value; }
        }
        public string DataTypeText
        {
            get { return _dataTypeText; }
            set { _dataTypeText = value; }
        }
        public string ScalingText
        {
            get { return _scalingText; }
            set { _scalingText = value; }
        }
        public string SizeText
        {
            get { return _sizeText; }
            set { _sizeText = value; }
        }
        public string OutputTypeText
        {
            get { return _outputTypeText; }
            set { _outputTypeText = value; }
        }
        public string UseText
        {
            get { return _useText; }
            set { _useText = value; }
        }
    }
}
