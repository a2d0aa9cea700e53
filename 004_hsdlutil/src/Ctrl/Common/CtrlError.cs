/*
 * Wraps application errors for the control layer by building a CtrlErrorCode from an icon type, a
 * screen ID and a unique code, then passing it with the message texts to AppError. There are two
 * ways to get one. A caller can construct it directly with a title, and optionally a detail and a
 * measure. Or it can re-stamp an existing AppError with a new screen ID and unique code. The two
 * short constructors differ only in what they pass on.
 */
namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Common
{
    /// <summary>
    /// コントロールでのエラーを扱うクラスです。
    /// </summary>
    public class CtrlError : AppError
    {
        #region プライベート定数

        /// <summary>
        /// エラーのクラスコードです。
        /// </summary>
        private const ushort CLASS_CODE = 0x0100;

        #endregion

        /// <summary>
        /// 個別のダイアログで出すエラーの画面ID・固有コードです。
        /// </summary>
        public const ushort CTRL_SPECIAL_DLG_ERROR_CODE = 0xFFFF;
        /// <summary>
        /// The special dialog screen ID and unique code share the same value, 0xFFFF, the largest a
        /// ushort can hold.
        /// </summary>
        public const ushort CTRL_SPECIAL_DLG_SUB_ERROR_CODE = 0xFFFF;

        #region コンストラクタ

        /// <summary>
        /// 新しいインスタンスを生成します。
        /// </summary>
        /// <param name="error">エラー情報</param>
        /// <param name="guiScreenId">画面ID</param>
        /// <param name="guiUniqueCode">ユニークコード</param>
        public CtrlError(AppError error, ushort guiScreenId, ushort guiUniqueCode)
            : base(error.ErrorCode, error.ErrorTitle, null, null)
        {
            // Only the code and the title of the given error are carried over; detail and measure
            // go to the base as null. The code is reassigned here and then its screen ID and
            // unique code are overwritten with the new values, so any other part of the code stays
            // as it was in the source error.
            this._errorCode = error.ErrorCode;

            this._errorCode.GuiScreenId = guiScreenId;
            this._errorCode.GuiUniqueCode = guiUniqueCode;
            this._errorTitle = error.ErrorTitle;
        }

        /// <summary>
        /// 新しいインスタンスを生成します。
        /// </summary>
        /// <param name="guiIconIdType">アイコンIDの種別</param>
        /// <param name="guiScreenId">画面ID</param>
        /// <param name="guiUniqueCode">ユニークコード</param>
        /// <param name="errorTitle">エラータイトル</param>
        public CtrlError(GuiIconIdType guiIconIdType, ushort guiScreenId,
            ushort guiUniqueCode, string errorTitle)
            : this(guiIconIdType, guiScreenId,
            guiUniqueCode, errorTitle, null, null)
        {
        }

        /// <summary>
        /// 新しいインスタンスを生成します。
        /// </summary>
        /// <param name="guiIconIdType">アイコンIDの種別</param>
        /// <param name="guiScreenId">画面ID</param>
        /// <param name="guiUniqueCode">ユニークコード</param>
        /// <param name="errorTitle">エラータイトル</param>
        /// <param name="errorDetail">エラー詳細</param>
        /// <param name="errorMeasure">エラー対処</param>
        public CtrlError(GuiIconIdType guiIconIdType, ushort guiScreenId,
            ushort guiUniqueCode, string errorTitle, string errorDetail,
            string errorMeasure)
            : base(
            new CtrlErrorCode(
                (ushort)guiIconIdType, guiScreenId, guiUniqueCode),
            errorTitle, errorDetail, errorMeasure)
        {
        }

        #endregion

    }
}
