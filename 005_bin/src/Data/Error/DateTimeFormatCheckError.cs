/*
 * Error for a failed date and time format check: it pairs the caller's error code with the fixed
 * DateTimeFormatCheckErrorMessage resource text and passes both to DataManagerError.
 */
using System;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    public class DateTimeFormatCheckError : DataManagerError
    {
        private const UInt16 CLASS_CODE = 0x1500;

        #region コンストラクタ
        public DateTimeFormatCheckError(AppErrorCode _errorCode)
            : base(_errorCode, Resources.DateTimeFormatCheckErrorMessage)
        {
        }
        #endregion
    }
}
