/*
 * Builds the error for a failed device continuity check on a save file name, choosing the message
 * text by setting type.
 */
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// 保存ファイル名のデバイスの連続性チェックでのエラーを扱うクラスです。
    /// </summary>
    public class SaveFileNameDeviceError : CtrlError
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
        /// <param name="settingType">設定の種別</param>
        public SaveFileNameDeviceError(
            ushort guiScreenId, ushort guiUniqueCode,
            SettingType settingType
            ) : base(GuiIconIdType.Error, guiScreenId, guiUniqueCode, null)
        {
            // Logging, Event and Report each get their own resource message. For any other setting
            // type, this constructor assigns no title beyond the null given to the base.
            switch (settingType)
            {
                case SettingType.Logging:
                    this._errorTitle =
                        Resources.DeviceContinuousCheckSaveFileNameDeviceDeviceLoggingErrorMessage;
                    break;
                case SettingType.Event:
                    this._errorTitle =
                        Resources.DeviceContinuousCheckSaveFileNameDeviceDeviceEventErrorMessage;
                    break;
                case SettingType.Report:
                    this._errorTitle =
                        Resources.DeviceContinuousCheckSaveFileNameDeviceDeviceReportErrorMessage;
                    break;
            }
        }

        #endregion
    }
}
