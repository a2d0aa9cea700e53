/*
 * Holds one module's diagnostic snapshot: module state, error state, the current error and an
 * error table. Any caller can read these, but only code in the same assembly can set them.
 */
namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    public class OnlineDiagnosticsModuleInfo
    {
        private ModuleState _moduleState;
        private ErrorState _errorState;
        private OnlineDiagnosticsErrorInfo _presentErrorInfo;
        private OnlineDiagnosticsErrorInfo[] _errorInfoArray;

        internal OnlineDiagnosticsModuleInfo()
        {
            this._moduleState = ModuleState.NONE;
            this._errorState = ErrorState.NONE;
            this._presentErrorInfo = null;
            // The table starts as 16 null slots, but the setter accepts an array of any length, so
            // readers should use Length rather than assume 16.
            this._errorInfoArray = new OnlineDiagnosticsErrorInfo[16];
        }

        public ModuleState ModuleState
        {
            get { return this._moduleState; }
            internal set { this._moduleState = value; }
        }

        public ErrorState ErrorState
        {
            get { return this._errorState; }
            internal set { this._errorState = value; }
        }

        public OnlineDiagnosticsErrorInfo PresentErrorInfo
        {
            get { return this._presentErrorInfo; }
            internal set { this._presentErrorInfo = value; }
        }

        public OnlineDiagnosticsErrorInfo[] ErrorInfoArray
        {
            get { return this._errorInfoArray; }
            internal set { this._errorInfoArray = value; }
        }
    }
}
