namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>Data logging detailed information</summary>
    public class OnlineDiagnosticsDataLoggingDataInfo
    {
        /// <summary>Data logging name</summary>
        public string DataLoggingName { get; set; }

        /// <summary>Error code</summary>
        public ushort ErrorCode { get; set; }
    }
}
