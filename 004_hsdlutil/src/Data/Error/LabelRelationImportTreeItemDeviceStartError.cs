using System;
using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// ラベル機器情報ツリー項目に先頭と開始デバイスがインポートされていないエラー
    /// </summary>
    public class LabelRelationImportTreeItemDeviceStartError : CtrlError
    {
        //クラスコード
        private const UInt16 CLASS_CODE = 0x1500;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">画面ID</param>
        /// <param name="guiUniqueCode">固有の値</param>
        public LabelRelationImportTreeItemDeviceStartError(UInt16 guiScreenId, UInt16 guiUniqueCode)
            : base(GuiIconIdType.Error, guiScreenId, guiUniqueCode, Resources.LabelRelationImportTreeItemDeviceStartErrorMessage)
        {
        }

    }
}
