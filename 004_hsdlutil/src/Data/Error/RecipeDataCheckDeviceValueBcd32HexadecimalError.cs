/*
 * Represents the recipe check error for a 32-bit BCD, hexadecimal device value: screen id, unique
 * code, row and column go to RecipeDataCheckError, and the title is the resource message format
 * filled with arg1.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// レシピチェックエラー（デバイス：32ビットBCD,１６進数の値エラー）
    /// </summary>
    public class RecipeDataCheckDeviceValueBcd32HexadecimalError : RecipeDataCheckError
    {
        /// <summary>クラスコード</summary>
        private const ushort CLASS_CODE = 5376;

        #region 初期化・終了

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecipeDataCheckDeviceValueBcd32HexadecimalError(ushort guiScreenId, ushort guiUniqueCode, int row, int col, string arg1)
            : base(guiScreenId, guiUniqueCode, row, col)
        {
            this._errorTitle = String.Format(Resources.RecipeDataCheckDeviceValueBcd32HexadecimalErrorMessageFormat, arg1);
        }

        #endregion
    }
}
