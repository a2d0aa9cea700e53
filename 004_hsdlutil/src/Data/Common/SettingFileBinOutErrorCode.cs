/*
 * Defines the error code used when reading settings: every instance has the same GUI icon, GUI
 * screen, GUI unique code and library numbers. Only the library function number and the library
 * unique code come from the caller.
 */
using GalleRex.QD81DL96.HSDLUtil;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    #region 設定読み込みで使用するエラーコード
    /// <summary>
    /// 設定読み込みで使用する内部エラーコード
    /// </summary>
    internal class SettingFileBinOutErrorCode : AppErrorCode
    {

        #region 定数

        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 0x1C04;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_libraryFunctionId">ライブラリ機能番号</param>
        /// <param name="_libraryUniqueCode">ライブラリ固有番号</param>
        public SettingFileBinOutErrorCode(ushort _libraryFunctionId, ushort _libraryUniqueCode)
        {
            _guiIconId = 2;             //GUIアイコン番号
            _guiScreenId = 0;         //GUI画面番号
            _guiUniqueCode = 0x0;       //GUI固有番号
            _libraryId = 4;       //ライブラリ番号
            // The this. prefix is needed because the parameters have the same names as the
            // inherited fields; without it each value would be assigned to itself.
            this._libraryFunctionId = _libraryFunctionId;                   //ライブラリ機能番号
            this._libraryUniqueCode = _libraryUniqueCode;                   //ライブラリ固有番号
        }
        #endregion
    }
    #endregion
}
