namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>CPU module detailed information</summary>
    public class OnlineDiagnosticsCpuDataInfo
    {
        /// <summary>CPU module name</summary>
        public string CpuName { get; set; }

        /// <summary>Error code</summary>
        public ushort ErrorCode { get; set; }
    }
}
