using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>CPU module information</summary>
    public class OnlineDiagnosticsCpuInfo
    {
        /// <summary>CPU module detailed information column</summary>
        public OnlineDiagnosticsCpuDataInfo[] DataInfoArray { get; set; } = new OnlineDiagnosticsCpuDataInfo[CtrlDef.CC_MAX_CPU_INFO_NUM];
    }
}
