/*
 * Builds an error code from six 16-bit parts and renders it as text. Three parts describe the GUI
 * side: an icon, a screen and a unique code. Three describe the library side: a library, a
 * function and a unique code. Subclasses fill the protected fields directly in their constructors,
 * and callers can also set any part through the properties. GetErrorCodeString reads all six
 * fields as they stand when it is called.
 */
namespace GalleRex.QD81DL96.HSDLUtil
{
	/// <summary>
	/// 各プロジェクトのエラーコードの親クラス
	/// </summary>
	public class AppErrorCode
	{
        #region CLASS_CODE
        /// <summary>
        /// This constant is private, so it does not reach subclasses; each subclass declares its
        /// own CLASS_CODE with a different value.
        /// </summary>
        const ushort CLASS_CODE = 0x0004;
        #endregion
        #region Private Member
        /// <summary>
		/// GUIアイコンID
		/// </summary>
		protected ushort _guiIconId;
		/// <summary>
		/// GUI画面ID
		/// </summary>
		protected ushort _guiScreenId;
		/// <summary>
		/// GUI固有コード
		/// </summary>
		protected ushort _guiUniqueCode;

		/// <summary>
		/// These are the library-side parts of the code, set by the six-argument constructor, by a
		/// subclass constructor or by the setters below; the parameterless constructor leaves them
		/// at zero.
		/// </summary>
		protected ushort _libraryId;
		protected ushort _libraryFunctionId;
		protected ushort _libraryUniqueCode;
        #endregion

        #region Public Method
		#region Constructor
        /// <summary>
        /// AppErrorCodeのインスタンスを初期化します。
        /// </summary>
        public AppErrorCode()
        {
        }
        /// <summary>
        /// AppErrorCodeのインスタンスを初期化します。
        /// </summary>
        /// <param name="guiIconId">GUIアイコンID</param>
        /// <param name="guiScreenId">GUI画面ID</param>
        /// <param name="guiUniqueCode">GUI固有コード</param>
        /// <param name="libraryId">ライブラリID</param>
        /// <param name="libraryFunctionId">ライブラリ機能ID</param>
        /// <param name="libraryUniqueCode">ライブラリ固有コード</param>
        public AppErrorCode(ushort guiIconId, ushort guiScreenId, ushort guiUniqueCode, ushort libraryId, ushort libraryFunctionId, ushort libraryUniqueCode)
        {
            // Arguments are stored in the same order that GetErrorCodeString prints them: the GUI
            // triple first, then the library triple.
            _guiIconId = guiIconId;
            _guiScreenId = guiScreenId;
            _guiUniqueCode = guiUniqueCode;
            _libraryId = libraryId;
            _libraryFunctionId = libraryFunctionId;
            _libraryUniqueCode = libraryUniqueCode;
        }
		#endregion

        #region get/set

		public ushort GuiIconId
		{
			get { return _guiIconId; }
			set { _guiIconId = value; }
		}
		public ushort GuiScreenId
		{
			get { return _guiScreenId; }
			set { _guiScreenId = value; }
		}
		public ushort GuiUniqueCode
		{
			get { return _guiUniqueCode; }
			set { _guiUniqueCode = value; }
		}
		public ushort LibraryId
		{
			get { return _libraryId; }
			set { _libraryId = value; }
		}
		public ushort LibraryFunctionId
		{
			get { return _libraryFunctionId; }
			set { _libraryFunctionId = value; }
		}
		public ushort LibraryUniqueCode
		{
			get { return _libraryUniqueCode; }
			set { _libraryUniqueCode = value; }
		} 
		#endregion

        /// <summary>
        /// エラーコード文字列を返します。
        /// </summary>
        /// <returns>
        /// 引数に呼び出し元の情報を保持した
        /// エラーコード文字列を返します。
        /// </returns>
		public string GetErrorCodeString()
		{
            // Each part is printed as four uppercase hex digits with leading zeros, and a ushort
            // never needs more than four. For example, parts 1, 2, 0x1A, 4, 5, 0xFFFF give
            // "0001,0002,001A-0004,0005,FFFF", with the hyphen splitting the GUI parts from the
            // library parts.
            return string.Format("{0:X4},{1:X4},{2:X4}-{3:X4},{4:X4},{5:X4}", _guiIconId, _guiScreenId, _guiUniqueCode, _libraryId, _libraryFunctionId, _libraryUniqueCode);
		}
        #endregion
	}
}
