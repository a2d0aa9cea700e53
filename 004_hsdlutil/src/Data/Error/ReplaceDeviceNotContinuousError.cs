/*
 * Builds the error shown when a device replacement finds devices that are not continuous. It
 * carries an error icon and the caller's screen ID and unique code.
 */
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// デバイス置換でデバイスが連続していないエラーを扱うクラスです。
    /// </summary>
    public class ReplaceDeviceNotContinuousError : CtrlError
    {
        #region プライベート定数

        /// <summary>
        /// エラーのクラスコードです。
        /// </summary>
        private const ushort CLASS_CODE = 0x1500;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 新しいインスタンスを生成します。
        /// </summary>
        /// <param name="guiScreenId">画面ID</param>
        /// <param name="guiUniqueCode">ユニークコード</param>
        public ReplaceDeviceNotContinuousError(
            ushort guiScreenId, ushort guiUniqueCode
            ) : base(GuiIconIdType.Error, guiScreenId, guiUniqueCode, null)
        {
            // The base is given a null title, and the title is then taken from the resource
            // through string.Format called with no arguments.
            this._errorTitle = string.Format(
                Resources.ReplaceDeviceNotContinuousErrorMessage);
        }

        #endregion
    }
}
