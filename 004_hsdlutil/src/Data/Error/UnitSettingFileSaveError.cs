/*
 * Error raised when saving unit settings fails; it passes the code, the main message, null and a
 * second "D" message resource to SettingFileBinOutError.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    class UnitSettingFileSaveError : SettingFileBinOutError
    {
        const UInt16 CLASS_CODE = 0x15FD;

        public UnitSettingFileSaveError(AppErrorCode _errorCode)
            : base(_errorCode, Resources.UnitSettingFileSaveErrorMessage,null,
                         Resources.UnitSettingFileSaveErrorDMessage)
        { }

    }
}
