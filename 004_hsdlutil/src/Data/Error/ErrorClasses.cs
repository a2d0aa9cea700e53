/*
 * Error types for data and input checks, each passing the error icon, the screen id and the GUI
 * code to its base. Errors with fixed wording pass a resource string to the base. Errors that need
 * names, counts or an argument instead pass null or nothing, and then set _errorTitle in their own
 * constructor body by formatting a resource string. Because that assignment runs after the base
 * constructor, the formatted title is the one each instance keeps.
 */
using System;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error {
    /// <summary>
    /// チェックボックス付きFlexGrid行選択必須エラークラス
    /// 
    /// </summary>
    public class DataRequiredFlexGridCheckBoxError : CtrlError {
        // クラスコード
        private const ushort CLASS_CODE = 5376;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">GUI画面番号</param>
        /// <param name="guiUniqueCode">GUIコード(同一画面内での独自番号)</param>
        /// <param name="itemName">項目名</param>
        public DataRequiredFlexGridCheckBoxError(UInt16 guiScreenId, UInt16 guiUniqueCode, string itemName)
            : base(GuiIconIdType.Error, guiScreenId, guiUniqueCode, null) {
            // The base receives null as the message, so this line is what gives the error its
            // text. itemName is the only format argument, so the resource must expect exactly one
            // value.
            _errorTitle = string.Format(Resources.DataRequiredFlexGridCheckBoxErrorMessageFormat, itemName);
        }

        #endregion
    }

    /// <summary>
    /// 指定デバイス数個数上限超過エラークラス
    /// 
    /// ・入力した内容を下記メッセージを表示して拒否する。
    /// 　 指定できるデバイス数が上限を超過しています。
    /// </summary>
    public class LabelRelationImportDeviceDataCountMaxError : CtrlError {
        // クラスコード
        private const ushort CLASS_CODE = 5376;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">GUI画面番号</param>
        /// <param name="guiUniqueCode">GUIコード(同一画面内での独自番号)</param>
        public LabelRelationImportDeviceDataCountMaxError(UInt16 guiScreenId, UInt16 guiUniqueCode)
            : base(GuiIconIdType.Error, guiScreenId, guiUniqueCode, Resources.LabelRelationImportDeviceDataCountMaxErrorMessage) {
        }

        #endregion
    }

    /// <summary>
    /// 記録設定データ格納用領域サイズエラークラス
    /// 
    /// ・入力した内容を下記メッセージを表示して拒否する。
    /// 　 記録設定データ格納用領域にデータを格納できません。記録設定データ格納用領域のサイズを見直してください。
    /// </summary>
    public class LoggingLineDataBufferSizeError : CtrlError {
        // クラスコード
        private const ushort CLASS_CODE = 5376;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">GUI画面番号</param>
        /// <param name="guiUniqueCode">GUIコード(同一画面内での独自番号)</param>
        public LoggingLineDataBufferSizeError(UInt16 guiScreenId, UInt16 guiUniqueCode)
            : base(GuiIconIdType.Error, guiScreenId, guiUniqueCode, Resources.LoggingLineDataBufferSizeErrorMessage) {
        }

        #endregion
    }

	/// <summary>
	/// start_device=無
	/// エラークラス
	/// </summary>
	public class RecipeDataCheckDeviceStartNoneError : RecipeDataCheckError {
		// クラスコード
		private const ushort CLASS_CODE = 5376;

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="guiScreenId">GUI画面番号</param>
		/// <param name="guiUniqueCode">GUIコード(同一画面内での独自番号)</param>
		/// <param name="row">エラー箇所行番号</param>
		/// <param name="col">エラー箇所列番号</param>
		public RecipeDataCheckDeviceStartNoneError(UInt16 guiScreenId, UInt16 guiUniqueCode, int row, int col, String arg1)
			: base(guiScreenId, guiUniqueCode, row, col) {
			// The row and column go to RecipeDataCheckError, and arg1 alone is inserted into this
			// message. The title set here replaces any title the base produced.
			_errorTitle = string.Format(Resources.RecipeDataCheckDeviceStartNoneErrorMessageFormat, arg1);
		}

		#endregion
	}

    /// <summary>
    /// テキスト最低文字数エラークラス
    /// 
    ///   ・入力した内容を下記メッセージを表示して拒否する。
    ///    - %1に%2文字以上の値を指定してください
    /// </summary>
    public class TextMinLengthError : CtrlError {
        // クラスコード
        private const ushort CLASS_CODE = 5376;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">GUI画面番号</param>
        /// <param name="guiUniqueCode">GUIコード(同一画面内での独自番号)</param>
        /// <param name="itemName">項目名</param>
        /// <param name="minLength">最低文字数</param>
        public TextMinLengthError(UInt16 guiScreenId, UInt16 guiUniqueCode, string itemName, int minLength)
            : base(GuiIconIdType.Error, guiScreenId, guiUniqueCode, null) {
            // itemName is the first format argument and minLength the second. For example, "User"
            // and 4 yield the resource text with those two values filled in.
            _errorTitle = string.Format(Resources.TextMinLengthErrorMessageFormat, itemName, minLength);
        }

        #endregion
    }
}
