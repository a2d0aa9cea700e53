/*
 * Error for a device entry in a loaded file that fails a format check. It passes the row and
 * column to OpenRecipeFileFormatCheckError and builds its own title text.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Error
{
    /// <summary>
    /// 開封読込ファイルの書式チェックエラー（機器：定型外）
    /// </summary>
    public class OpenRecipeFileFormatCheckDeviceError : OpenRecipeFileFormatCheckError
    {
        //クラスコード
        private const UInt16 CLASS_CODE = 0x1500;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">画面ID</param>
        /// <param name="guiUniqueCode">固有の値</param>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        /// <param name="arg1">引数</param>
        /// <param name="arg2">引数</param>
        public OpenRecipeFileFormatCheckDeviceError(UInt16 guiScreenId, UInt16 guiUniqueCode, int row, int col, string arg1, string arg2)
            : base(guiScreenId, guiUniqueCode, row, col)
        {
            // Overwrites the base title by filling the resource format string with arg1 and arg2
            // as its first and second arguments.
            _errorTitle = string.Format(Resources.OpenRecipeFileFormatCheckDeviceErrorMessageFormat, arg1, arg2);
        }
    }
}
