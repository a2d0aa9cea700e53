/*
 * Builds an application error code from the three screen-side values, which are the icon ID,
 * screen ID and unique code, and sets the three library values to zero.
 */
namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Common
{
    /// <summary>
    /// エラーコードクラス
    /// </summary>
    public class CtrlErrorCode : AppErrorCode
    {
        private const ushort CLASS_CODE = 0x100;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_guiIconId">アイコンID</param>
        /// <param name="_guiScreenId">画面ID</param>
        /// <param name="_guiUniqueCode">ユニークコード</param>
        public CtrlErrorCode(ushort _guiIconId, ushort _guiScreenId, ushort _guiUniqueCode)
        {
            this._guiIconId = _guiIconId;
            this._guiScreenId = _guiScreenId;
            this._guiUniqueCode = _guiUniqueCode;

            // The library ID, function ID and unique code are all zeroed, so a code built this way
            // carries only the screen-side values.
            this._libraryId = 0;
            this._libraryFunctionId = 0;
            this._libraryUniqueCode = 0;
        }
    }
}
