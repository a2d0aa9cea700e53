/*
 * Holds one error record, a 16-bit code and a 32-bit time, which only this assembly can create or
 * fill and other callers read.
 */
namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    public class OnlineDiagnosticsErrorInfo
    {
        private ushort _errorCode;
        private uint _errorTime;

        /// <summary>
        /// An unfilled record reads as code 0 at time 0.
        /// </summary>
        internal OnlineDiagnosticsErrorInfo()
        {
            _errorCode = 0;
            _errorTime = 0;
        }
        public ushort ErrorCode
        {
            get { return (_errorCode); }
            internal set { _errorCode = value; }
        }
        public uint ErrorTime 
        {
            get { return (_errorTime); }
            internal set { _errorTime = value; }
        }
    }
}
