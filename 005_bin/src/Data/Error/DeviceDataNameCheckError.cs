using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using System;

//デバイスデータ名に使用不正な文字を使用しエラー
namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// デバイスデータ名に使用不正な文字を使用しエラー
    /// </summary>
    public class DeviceDataNameCheckError : DataManagerError
    {
        /// <summary>
        /// AppErrorが対象（0）+データエラー（5000）+DeviceDataNameCheckErrorコード(376)
        /// </summary>
        private const UInt16 CLASS_CODE = 5376;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode"></param>
        public DeviceDataNameCheckError(AppErrorCode _errorCode) :
            base(_errorCode, Resources.DeviceDataNameCheckErrorMessage)
        {
        }
    }
}
