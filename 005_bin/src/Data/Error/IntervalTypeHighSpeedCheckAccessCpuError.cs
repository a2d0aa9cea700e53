using System;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

//「サンプリング間隔（50/100ms）」を「高速間隔」、「アクセス先CPU」を「マルチCPU」に変更した場合エラー
namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// 「サンプリング間隔（50/100ms）」を「高速間隔」、「アクセス先CPU」を「マルチCPU」に変更した場合エラー
    /// </summary>
    public class IntervalTypeHighSpeedCheckAccessCpuError : DataManagerError
    {
        /// <summary>
        /// AppErrorが対象（0）+データエラー（5000）+IntervalTypeHighSpeedCheckAccessCpuErrorコード(376)
        /// </summary>
        private const UInt16 CLASS_CODE = 5376;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode"></param>
        public IntervalTypeHighSpeedCheckAccessCpuError(AppErrorCode _errorCode) :
            base(_errorCode, Resources.ChangeIntervalTypeHighSpeedCheckAccessCpuErrorMessage)
        {
        }
    }
}
