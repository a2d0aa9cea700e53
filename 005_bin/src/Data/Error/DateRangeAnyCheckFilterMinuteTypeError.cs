using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// Data management error: 時刻チェック、その他チェック、開始終了時、分でAny不正エラー。
    /// </summary>
    public class DateRangeAnyCheckFilterMinuteTypeError : DataManagerError
    {
        /// <summary>
        /// Class identification code.
        /// </summary>
        private const ushort CLASS_CODE = 5376;

        #region Constructors/Destructors
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_errorCode">Error code.</param>
        public DateRangeAnyCheckFilterMinuteTypeError(AppErrorCode _errorCode)
            : base(_errorCode, Resources.DateRangeAnyCheckFilterMinuteTypeErrorMessage)
        {
        }
        #endregion //コンストラクタ/デストラクタ
    }
}
