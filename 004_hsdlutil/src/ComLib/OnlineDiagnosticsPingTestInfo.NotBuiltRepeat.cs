namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>Ping testing information</summary>
    public class OnlineDiagnosticsPingTestInfo
    {
        /// <summary>Ping testing result type</summary>
        public PingTestResultType ResultType { get; set; }

        /// <summary>Testing date</summary>
        public uint TestDate { get; set; }

        /// <summary>Target device</summary>
        public string TargetDevice { get; set; }

        /// <summary>The response time</summary>
        public uint ResponseTime { get; set; }
    }
}
