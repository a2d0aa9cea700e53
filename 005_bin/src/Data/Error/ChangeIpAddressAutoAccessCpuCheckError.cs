using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

//IPアドレス自動設定変更時のアクセス先CPUチェックがNGとなった場合のエラー
namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// IPアドレス自動設定変更時のアクセス先CPUチェックがNGとなった場合のエラー
    /// </summary>
    public class ChangeIpAddressAutoAccessCpuCheckError : DataManagerError
    {
        /// <summary>
        /// AppErrorが対象（0）+データエラー（5000）+ChangeIpAddressAutoAccessCpuCheckErrorコード(376)
        /// </summary>
        private const UInt16 CLASS_CODE = 5376;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode"></param>
        public ChangeIpAddressAutoAccessCpuCheckError(AppErrorCode _errorCode) :
            base(_errorCode, Resources.ChangeIpAddressAutoAccessCpuCheckErrorMessage)
        {
        }
    }
}
