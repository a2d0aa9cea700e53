using System;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error {
    /// <summary>
    /// 入力必須エラークラス(テキストボックスが空)
    /// </summary>
    public class DataRequiredError : CtrlError {
        // クラスコード
        private const ushort CLASS_CODE = 5376;

        /// <param name="guiScreenId">GUI画面番号</param>
        /// <param name="guiUniqueCode">GUIコード(同一画面内での独自番号)</param>
        /// <param name="itemName">項目名</param>
        public DataRequiredError(UInt16 guiScreenId, UInt16 guiUniqueCode, string itemName)
            : base(GuiIconIdType.Error, guiScreenId, guiUniqueCode, null) {
            // The base gets a null message and the title is set here. itemName is format argument
            // 0, and a null itemName formats as an empty string.
            _errorTitle = string.Format(Resources.DataRequiredErrorMessageFormat, itemName);
        }
    }

    /// <summary>
    /// 選択必須エラークラス(コンボボックスが未選択)
    /// </summary>
    public class DataRequiredComboBoxError : CtrlError {
        // クラスコード
        private const ushort CLASS_CODE = 5376;

        /// <param name="guiScreenId">GUI画面番号</param>
        /// <param name="guiUniqueCode">GUIコード(同一画面内での独自番号)</param>
        /// <param name="itemName">項目名</param>
        public DataRequiredComboBoxError(UInt16 guiScreenId, UInt16 guiUniqueCode, string itemName)
            : base(GuiIconIdType.Error, guiScreenId, guiUniqueCode, null) {
            // Same as the text box case, but the resource text is the one for an unselected combo
            // box.
            _errorTitle = string.Format(Resources.DataRequiredComboBoxErrorMessageFormat, itemName);
        }
    }

    /// <summary>
    /// テキスト最大バイト数エラークラス
    /// </summary>
    public class TextMaxLengthError : CtrlError {
        // クラスコード
        private const ushort CLASS_CODE = 5376;

        /// <param name="guiScreenId">GUI画面番号</param>
        /// <param name="guiUniqueCode">GUIコード(同一画面内での独自番号)</param>
        /// <param name="itemName">項目名</param>
        /// <param name="maxLength">最大バイト数</param>
        public TextMaxLengthError(UInt16 guiScreenId, UInt16 guiUniqueCode, string itemName, int maxLength)
            : base(GuiIconIdType.Error, guiScreenId, guiUniqueCode, null) {
            // maxLength is format argument 1 beside itemName 0, so the resource format may use
            // both.
            _errorTitle = string.Format(Resources.TextMaxLengthErrorMessageFormat, itemName, maxLength);
        }
    }
}
