using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>Error log detailed information</summary>
    public class OnlineDiagnosticsErrorHistoryInfo
    {
        /// <summary>Error log detailed information column</summary>
        public OnlineDiagnosticsErrorInfo[] ErrorInfoArray { get; set; } = new OnlineDiagnosticsErrorInfo[CtrlDef.CC_ERRORLOG_MAXRECORDS];
    }
}
