/*
 * Reports a device replace check failure for a named item, raised with a warning icon and no grid
 * position.
 */
using System;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// デバイス置換チェック エラー
    /// </summary>
    public class ReplaceDeviceCheckError : Ctrl.Common.CtrlError
    {
        /// <summary>
        /// エラー発生部署により付与する識別コード
        /// </summary>
        private const ushort CLASS_CODE = 0x1500;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">エラーの発生画面ID</param>
        /// <param name="guiUniqueCode">画面ユニークなエラー識別番号</param>
        /// <param name="itemName">アイテム名</param>
        public ReplaceDeviceCheckError(ushort guiScreenId, ushort guiUniqueCode, string itemName)
        : base(GuiIconIdType.Warning, guiScreenId, guiUniqueCode, null)
        {
            // The base receives a null message, so the title is built here by formatting itemName
            // into the resource text; a null itemName is formatted as an empty string.
            this._errorTitle = String.Format(GalleRex.QD81DL96.HSDLUtil.Properties.Resources.ReplaceDeviceCheckErrorMessageFormat, itemName);
        }
    }
}
