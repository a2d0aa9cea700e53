/*
 * Builds the recipe-file format-check error for a bad device-comment key. The base class takes the
 * screen identifiers and the row and column of the offending cell. This constructor then sets the
 * error title by inserting one caller-supplied string into a format string from the resources.
 */
using System;

using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Error
{
    /// <summary>
    /// 読込-レシピファイル-フォーマットチェックエラー：デバイスコメント種類エラークラスの定義
    /// </summary>
    public class OpenRecipeFileFormatCheckDeviceCommentKeyError : OpenRecipeFileFormatCheckError
    {
        /// <summary>
        /// CLASS画面番号
        /// </summary>
        private const UInt16 CLASS_CODE = 0x1500;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">GUI画面識別(HSDLUtilファイル依存)</param>
        /// <param name="guiUniqueCode">GUI画面一意コード(HSDLUtil.dllファイル非依存)</param>
        /// <param name="row">行番号</param>
        /// <param name="col">列番号</param>
        /// <param name="arg1">エラー文字列用変数</param>
        public OpenRecipeFileFormatCheckDeviceCommentKeyError(UInt16 guiScreenId
                                                            , UInt16 guiUniqueCode
                                                            , int row
                                                            , int col
                                                            , String arg1
                                                            )
                 : base(guiScreenId, guiUniqueCode, row, col)
        {
            // The resource format may use only placeholder {0}; a higher index would make
            // string.Format throw FormatException. A null arg1 formats as empty text.
            this._errorTitle = string.Format(Resources.OpenRecipeFileFormatCheckDeviceCommentKeyErrorMessageFormat
                                           , arg1
                                           );
        }
    }
}
