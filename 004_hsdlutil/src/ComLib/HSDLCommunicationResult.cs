/*
 * Wraps the return code of an HSDLCommunication operation. The code is set once in the constructor
 * and is only read afterwards.
 */
using System;

namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>
    /// HSDLCommunication の処理結果
    /// </summary>
    public class HSDLCommunicationResult
    {
        private HSDLCommunicationReturnCode _returnCode;

        public HSDLCommunicationResult(HSDLCommunicationReturnCode returnCode)
        {
            _returnCode = returnCode;
        }

        /// <summary>リターンコード</summary>
        public HSDLCommunicationReturnCode ReturnCode
        {
            get { return _returnCode; }
        }
    }
}
