namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>Time information</summary>
    public class OnlineDiagnosticsModuleTimeInfo
    {
        /// <summary>Timestamp (seconds)</summary>
        public uint SecTime { get; set; }

        /// <summary>Timestamp (nanoseconds)</summary>
        public uint NanoTime { get; set; }
    }
}
