using System;
using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// 開封読み込みファイルエラー
    /// </summary>
    public class OpenRecipeFileError : CtrlError
    {
        //クラスコード
        private const UInt16 CLASS_CODE = 0x1500;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">画面ID</param>
        /// <param name="guiUniqueCode">固有の値</param>
        public OpenRecipeFileError(UInt16 guiScreenId, UInt16 guiUniqueCode)
            : base(GuiIconIdType.Error, guiScreenId, guiUniqueCode, Resources.OpenRecipeFileErrorMessage)
        {
        }

    }
}
