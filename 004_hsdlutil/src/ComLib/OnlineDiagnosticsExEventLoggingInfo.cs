namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>Ex.Event logging information</summary>
    public class OnlineDiagnosticsExEventLoggingInfo
    {
        /// <summary>Ex.Event logging information column</summary>
        public OnlineDiagnosticsExEventLoggingDataInfo DataInfo { get; set; }
    }
}
