/*
 * Two error classes for logging output checks, one for date output and one for trigger output.
 * Each passes the caller's error code and its own fixed localized message to DataManagerError.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    public class ChangeLoggingDateOutputCheckError : DataManagerError
    {
        private const UInt16 CLASS_CODE = 0x1500;

        public ChangeLoggingDateOutputCheckError(AppErrorCode _errorCode) : base(_errorCode, Properties.Resources.ChangeLoggingDateOutputCheckErrorMessage)
        {
        }
    }

    public class ChangeLoggingTriggerOutputCheckError : DataManagerError
    {
        private const UInt16 CLASS_CODE = 0x1500;

        public ChangeLoggingTriggerOutputCheckError(AppErrorCode _errorCode) : base(_errorCode, Properties.Resources.ChangeLoggingTriggerOutputCheckErrorMessage)
        {
        }
    }
}
