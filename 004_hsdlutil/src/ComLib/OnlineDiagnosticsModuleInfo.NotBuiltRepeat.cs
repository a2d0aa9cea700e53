using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>Module information</summary>
    public class OnlineDiagnosticsModuleInfo
    {
        /// <summary>Module status</summary>
        public ModuleState ModuleState { get; set; }

        /// <summary>Error status</summary>
        public ErrorState ErrorState { get; set; }

        /// <summary>Current error</summary>
        public OnlineDiagnosticsErrorInfo PresentErrorInfo { get; set; }

        /// <summary>Recent history column</summary>
        public OnlineDiagnosticsErrorInfo[] ErrorInfoArray { get; set; } = new OnlineDiagnosticsErrorInfo[CtrlDef.CC_UNIT_RECENT_HISTORY_NUM];
    }
}
