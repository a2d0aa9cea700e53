namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>
    /// Class to manage information of target data logging got by API
    /// </summary>
    public class OnlineDiagnosticsDataLoggingDataInfo
    {
        /// <summary>
        /// Data Logging File name
        /// </summary>
        private string _dataLoggingName;

        /// <summary>
        /// Error code
        /// (Normal is 00000)
        /// </summary>
        private ushort _errorCode;

        #region Constructor

        /// <summary>
        /// Constructor of this class
        /// </summary>
        internal OnlineDiagnosticsDataLoggingDataInfo()
        {
            // Starts as an empty string rather than null, so DataLoggingName reads non-null until
            // it is assigned.
            _dataLoggingName = string.Empty;
            // Zero is the normal code named above, so a fresh instance reports no error until
            // ErrorCode is set.
            _errorCode = 0x0000;
        }

        #endregion // Constructor

        #region Property Definitions

        /// <summary>
        /// Property to manage Data Logging File name
        /// </summary>
        public string DataLoggingName
        {
            get
            {
                return _dataLoggingName;
            }
            // Internal setter: only this assembly fills the values in, while other callers can
            // only read them.
            internal set
            {
                _dataLoggingName = value;
            }
        }

        /// <summary>
        /// Property to manage Error code
        /// (Normal is 00000)
        /// </summary>
        public ushort ErrorCode
        {
            get
            {
                return _errorCode;
            }
            internal set
            {
                _errorCode = value;
            }
        }

        #endregion // Property Definitions
    }
}
