/*
 * A warning error for a bad bit specification at a replacement's end device, computed as start
 * device plus count minus one. The base receives a null message, and the title is set afterwards.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{

    /// <summary>
    /// デバイス置換時の「処理開始デバイス+＊件数−１」のビット指定エラー
    /// </summary>
    public class ReplaceDeviceDeviceEndCheckBitSpecificationError : CtrlError
    {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 0x1500;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">画面ID</param>
        /// <param name="guiUniqueCode">画面内固有コード</param>
        public ReplaceDeviceDeviceEndCheckBitSpecificationError(UInt16 guiScreenId, UInt16 guiUniqueCode)
            : base(GuiIconIdType.Warning, guiScreenId, guiUniqueCode, null)
        {
            // Called with no arguments, so the resource text must not hold placeholders; the
            // result replaces the null title given to the base.
            _errorTitle = string.Format(Properties.Resources.ReplaceDeviceDeviceEndCheckBitSpecificationErrorMessage);
        }
    }
}
