using System;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

//プロジェクトファイルのデバイスデータのPC対象推定結果がiQ-Rシリーズではないエラー
namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// プロジェクトファイルのデバイスデータのPC対象推定結果がiQ-Rシリーズではないエラー
    /// </summary>
    public class DevicePcSeriesTypeCheckError : DataManagerError
    {
        /// <summary>
        /// AppErrorが対象（0）+データエラー（5000）+DevicePcSeriesTypeCheckErrorコード(376)
        /// </summary>
        private const UInt16 CLASS_CODE = 5376;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode"></param>
        public DevicePcSeriesTypeCheckError(AppErrorCode _errorCode) :
            base(_errorCode, Resources.DevicePcSeriesTypeCheckErrorMessage)
        {
        }
    }
}
