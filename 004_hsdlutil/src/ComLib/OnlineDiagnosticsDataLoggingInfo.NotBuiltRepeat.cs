using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>Data logging information</summary>
    public class OnlineDiagnosticsDataLoggingInfo
    {
        /// <summary>Data logging detailed information column</summary>
        public OnlineDiagnosticsDataLoggingDataInfo[] DataInfoArray { get; set; } = new OnlineDiagnosticsDataLoggingDataInfo[CtrlDef.CC_MAX_CPU_INFO_NUM];
    }
}
