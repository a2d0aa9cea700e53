using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>FTP information</summary>
    public class OnlineDiagnosticsFtpInfo
    {
        /// <summary>FTP detailed information column</summary>
        public OnlineDiagnosticsFtpDataInfo[] DataInfoArray { get; set; } = new OnlineDiagnosticsFtpDataInfo[CtrlDef.CC_MAX_USER_NUM];

        /// <summary>FTP Send/receive condition</summary>
        public OnlineDiagnosticsBufferInfo BufferInfo { get; set; }
    }
}
