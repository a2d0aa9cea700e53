using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>Operation mode information</summary>
    public class OnlineDiagnosticsModuleModeInfo
    {
        /// <summary>Operation mode</summary>
        public ModuleMode ModuleMode { get; set; }

    }
}
