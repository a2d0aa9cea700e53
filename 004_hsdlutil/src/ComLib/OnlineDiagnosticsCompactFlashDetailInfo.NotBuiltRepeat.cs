namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>Memory card detailed information</summary>
    public class OnlineDiagnosticsCompactFlashDetailInfo
    {
        /// <summary>Total capacity</summary>
        public uint TotalCapacity { get; set; }

        /// <summary>Remaining capacity</summary>
        public uint FreeCapacity { get; set; }

        /// <summary>Usage rate</summary>
        public uint UsageRate { get; set; }
    }
}
