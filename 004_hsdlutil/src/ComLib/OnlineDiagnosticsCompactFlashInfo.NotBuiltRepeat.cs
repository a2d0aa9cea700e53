namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>Memory card information</summary>
    public class OnlineDiagnosticsCompactFlashInfo
    {
        /// <summary>Memory card access status</summary>
        public CompactFlashAccessState AccessState { get; set; }

        /// <summary>Memory card details information</summary>
        public OnlineDiagnosticsCompactFlashDetailInfo DetailInfo { get; set; }
    }
}
