/*
 * Error object that passes the given AppErrorCode to DataManagerError with the fixed
 * SettingMaxCheckErrorMessage resource text.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    public class SettingMaxCheckError : DataManagerError
    {
        private const UInt16 CLASS_CODE = 5376;

        public SettingMaxCheckError(AppErrorCode _errorCode)
            : base(_errorCode, Properties.Resources.SettingMaxCheckErrorMessage)
        {
        }
    }
}
