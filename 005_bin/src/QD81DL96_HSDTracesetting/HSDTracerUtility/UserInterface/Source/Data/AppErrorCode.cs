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
			_guiIconId = (ushort)GuiIconErrorCode.DataManager;
            _guiScreenId = (ushort)GuiScreenError.None;
            _guiUniqueCode = (ushort)GuiUniqueError.None;
            _libraryId = (ushort)GuiLibraryError.DataManager;
            this._libraryFunctionId = _libraryFunctionId;
            this._libraryUniqueCode = _libraryUniqueCode;
        }
    }
}
