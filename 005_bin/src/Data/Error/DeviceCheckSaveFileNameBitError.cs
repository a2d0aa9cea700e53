using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// データの保存のデバイスビットチェックエラーを表すクラスです。
    /// </summary>
    public class DeviceCheckSaveFileNameBitError : DataManagerError
    {
        /// <summary>
        /// 例外クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 5376;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceCheckSaveFileNameBitError(AppErrorCode _errorCode)
            : base(_errorCode, Resources.DeviceCheckSaveFileNameBitErrorMessage)
        {
        }
    }
}
