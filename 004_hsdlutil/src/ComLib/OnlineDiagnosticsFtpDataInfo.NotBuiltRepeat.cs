namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>FTP detailed information</summary>
    public class OnlineDiagnosticsFtpDataInfo
    {
        /// <summary>FTP name</summary>
        public string FtpName { get; set; }

        /// <summary>Error code</summary>
        public ushort ErrorCode { get; set; }

        /// <summary>NormalEnd</summary>
        public uint NormalEnd { get; set; }

        /// <summary>ErrorEnd</summary>
        public uint ErrorEnd { get; set; }
    }
}
