/*
 * Turns a library unique code from Excel file analysis into an error object that carries both a
 * code and user-facing text. The constructor wraps the code in an ExcelFileErrorCode. It then
 * chooses the title, detail and remedy strings from the ExcelFileResources resource class, using
 * the same code. Elsewhere in this document, FileBuffer builds one of these when given a negative
 * sector ID, and ExcelFileException carries it to the caller.
 */
using System;

namespace GalleRex.QD81DL96.HSDLUtil.Excel
{
    /// <summary>
    /// エラークラス
    /// </summary>
    public class ExcelFileError : AppError
    {
        /// <summary>
        /// ライブラリ固有コード (Excelファイル解析結果)
        /// </summary>
        public static class _RET_STATUS
        {
            /// <summary>
            /// Codes 0x0004 and 0x0008 have no constant. Each constant here has a matching case in
            /// the constructor's switch, so a new constant needs a new case and new A/B/C resource
            /// strings.
            /// </summary>
            public const UInt16 RET_FILE_BROKEN = 0x0001;
            public const UInt16 RET_STREAM_NOT_FOUND = 0x0002;
            public const UInt16 RET_INVALID_FILE_HEADER = 0x0003;
            public const UInt16 RET_NOT_LITTLE_ENDIAN = 0x0005;
            public const UInt16 RET_INVALID_FILE_VERSION = 0x0006;
            public const UInt16 RET_BAD_FILE_SIZE = 0x0007;
            public const UInt16 RET_DIF_BROKEN = 0x0009;
            public const UInt16 RET_PROTECT = 0x000A;
        }

        #region パブリック メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="libraryUniqueCode">ライブラリU固有コード</param>
        public ExcelFileError(
            UInt16 libraryUniqueCode)
            : base(null, "")
        {
            // エラーコード生成
            _errorCode = new ExcelFileErrorCode(libraryUniqueCode);

            // エラーメッセージ取得
            switch (libraryUniqueCode)
            {
                // Each case reads the A, B and C resources that share the code's hex suffix as
                // title, detail and measure. For example, 0x000A maps to A000A, B000A and C000A.
                // 0x0000 has texts even though no constant names it.
                case 0x0000:
                    _errorTitle = Properties.ExcelFileResources.A0000;
                    _errorDetail = Properties.ExcelFileResources.B0000;
                    _errorMeasure = Properties.ExcelFileResources.C0000;
                    break;
                case 0x0001:
                    _errorTitle = Properties.ExcelFileResources.A0001;
                    _errorDetail = Properties.ExcelFileResources.B0001;
                    _errorMeasure = Properties.ExcelFileResources.C0001;
                    break;
                case 0x0002:
                    _errorTitle = Properties.ExcelFileResources.A0002;
                    _errorDetail = Properties.ExcelFileResources.B0002;
                    _errorMeasure = Properties.ExcelFileResources.C0002;
                    break;
                case 0x0003:
                    _errorTitle = Properties.ExcelFileResources.A0003;
                    _errorDetail = Properties.ExcelFileResources.B0003;
                    _errorMeasure = Properties.ExcelFileResources.C0003;
                    break;
                case 0x0005:
                    _errorTitle = Properties.ExcelFileResources.A0005;
                    _errorDetail = Properties.ExcelFileResources.B0005;
                    _errorMeasure = Properties.ExcelFileResources.C0005;
                    break;
                case 0x0006:
                    _errorTitle = Properties.ExcelFileResources.A0006;
                    _errorDetail = Properties.ExcelFileResources.B0006;
                    _errorMeasure = Properties.ExcelFileResources.C0006;
                    break;
                case 0x0007:
                    _errorTitle = Properties.ExcelFileResources.A0007;
                    _errorDetail = Properties.ExcelFileResources.B0007;
                    _errorMeasure = Properties.ExcelFileResources.C0007;
                    break;
                case 0x0009:
                    _errorTitle = Properties.ExcelFileResources.A0009;
                    _errorDetail = Properties.ExcelFileResources.B0009;
                    _errorMeasure = Properties.ExcelFileResources.C0009;
                    break;
                case 0x000A:
                    _errorTitle = Properties.ExcelFileResources.A000A;
                    _errorDetail = Properties.ExcelFileResources.B000A;
                    _errorMeasure = Properties.ExcelFileResources.C000A;
                    break;
                // Codes with no case, such as 0x0004, still get an error code object. This
                // constructor does not assign their title, detail or measure.
                default:
                    break;
            }
        }
        #endregion //パブリック メソッド
    }
}
