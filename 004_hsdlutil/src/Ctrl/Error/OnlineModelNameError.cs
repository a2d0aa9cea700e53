using System;
using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Error
{
    /// <summary>
    /// オンライン対象の型名取得エラー
    /// </summary>
    public class OnlineModelNameError : CtrlError
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">画面ID</param>
        /// <param name="guiUniqueCode">固有の値</param>
        public OnlineModelNameError(UInt16 guiScreenId, UInt16 guiUniqueCode)
            : base(GuiIconIdType.Error, guiScreenId, guiUniqueCode, Resources.OnlineModelNameErrorMessage)
        {
        }

    }
}
