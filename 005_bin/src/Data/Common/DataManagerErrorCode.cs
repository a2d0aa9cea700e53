/*
 * Makes the error code for the data layer: the icon is the error icon, the screen and GUI codes
 * are 0, and the library is Data, so callers supply only the function and unique codes.
 */
namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    /// <summary>
    /// 各クラス毎のエラー原因を特定するクラスです。
    /// </summary>
	public class DataManagerErrorCode : AppErrorCode
	{
        #region CLASS_CODE
        const ushort CLASS_CODE = 0x1004;
        #endregion

		public DataManagerErrorCode(ushort _libraryFunctionId, ushort _libraryUniqueCode)
        {
			_guiIconId = (ushort)GuiIconIdType.Error;
            _guiScreenId = 0;
            _guiUniqueCode = 0;
            _libraryId = (ushort)LibraryIdType.Data;
            // The constructor parameters have the same names as the inherited fields, so "this."
            // is what makes these two lines assign the fields instead of the parameters.
            this._libraryFunctionId = _libraryFunctionId;
            this._libraryUniqueCode = _libraryUniqueCode;
        }
    }
}
