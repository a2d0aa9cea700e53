/*
 * Error for the report layout device check. It passes the caller's error code and one fixed
 * localized message to DataManagerError.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    public class ReportLayoutDeviceCheckError : DataManagerError
    {
        private const UInt16 CLASS_CODE = 0x1500;

        public ReportLayoutDeviceCheckError(AppErrorCode _errorCode) : base(_errorCode, Properties.Resources.ReportLayoutDeviceCheckErrorMessage)
        {
        }
    }
}
