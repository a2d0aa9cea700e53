using System;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// 一括置換で置換前と置換後のデバイス種別（ビット／ワード）が違うエラー
    /// </summary>
    public class ReplaceDeviceTypeCheckError : CtrlError
    {
        /// <summary>
        /// The item name fills the format resource's placeholder, so the whole message exists
        /// before the base constructor runs.
        /// </summary>
        public ReplaceDeviceTypeCheckError(UInt16 guiScreenId, UInt16 guiUniqueCode, string itemName)
            : base(GuiIconIdType.Warning, guiScreenId, guiUniqueCode, String.Format(Resources.ReplaceDeviceTypeCheckErrorMessageFormat, itemName))
        {
        }
    }

    /// <summary>
    /// 一括置換の結果、高速収集の設定に使えないデバイスになるエラー
    /// </summary>
    public class ReplaceDeviceIntervalTypeHighSpeedError : CtrlError
    {
        /// <summary>
        /// Uses the warning icon, like the type check above.
        /// </summary>
        public ReplaceDeviceIntervalTypeHighSpeedError(UInt16 guiScreenId, UInt16 guiUniqueCode)
            : base(GuiIconIdType.Warning, guiScreenId, guiUniqueCode, Resources.ReplaceDeviceIntervalTypeHighSpeedErrorMessage)
        {
        }
    }

    /// <summary>
    /// ラベル解除時に解除するラベル情報がないエラー
    /// </summary>
    public class LabelRelationReleaseDataNoneError : CtrlError
    {
        /// <summary>
        /// Uses the error icon, unlike the two replace warnings above. The message has no
        /// placeholders.
        /// </summary>
        public LabelRelationReleaseDataNoneError(UInt16 guiScreenId, UInt16 guiUniqueCode)
            : base(GuiIconIdType.Error, guiScreenId, guiUniqueCode, Resources.LabelRelationReleaseDataNoneErrorMessage)
        {
        }
    }
}
