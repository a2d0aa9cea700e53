namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>Ex.Event logging detail information</summary>
    public class OnlineDiagnosticsExEventLoggingDataInfo
    {
        /// <summary>Error code</summary>
        public ushort ErrorCode { get; set; }

        /// <summary>Latest File Number</summary>
        public uint LatestSavedFileNumber { get; set; }

        /// <summary>Lowest File Number</summary>
        public uint LowestSavedFileNumber { get; set; }

        /// <summary>Real Monitoring Cycle Moving Average</summary>
        public uint RealMonitoringCycleMovingAverage { get; set; }

        /// <summary>Real Monitoring Cycle Maximum</summary>
        public uint RealMonitoringCycleMaximum { get; set; }

        /// <summary>Concurrence Event Maximum Number</summary>
        public uint ConcurrenceEventMaximumNumber { get; set; }

        /// <summary>Event Occurrance Detection Total Count</summary>
        public uint EventOccurrenceDetectionTotalCount { get; set; }

        /// <summary>Ex.Event Logging Total Count</summary>
        public uint ExEventLoggingTotalCount { get; set; }
    }
}
