using System;
using P = GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// 年月日時分秒形式の桁数に関する矛盾が見つかったエラー情報
    /// </summary>
    public class DateTimeFormatCheckDigitError : AppError
    {
        /// <summary>クラスコード</summary>
        private const UInt16 CLASS_CODE = 5376;

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode">発生事象情報</param>
        public DateTimeFormatCheckDigitError(AppErrorCode _errorCode)
            : base(_errorCode, P.Resources.DateTimeFormatCheckDigitErrorMessage)
        {
        }
        #endregion
    }
}
