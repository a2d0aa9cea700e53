using System;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

//プロジェクトファイルのデバイスデータの読込データ点数が、出力文字列長から計算される必要データ点数未満となった場合のエラー
namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// プロジェクトファイルのデバイスデータの読込データ点数が、出力文字列長から計算される必要データ点数未満となった場合のエラー
    /// </summary>
    public class DeviceDataPointsCheckError : DataManagerError
    {
        /// <summary>
        /// AppErrorが対象（0）+データエラー（5000）+DeviceDataPointsCheckErrorコード(376)
        /// </summary>
        private const UInt16 CLASS_CODE = 5376;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode"></param>
        public DeviceDataPointsCheckError(AppErrorCode _errorCode) :
            base(_errorCode, Resources.DeviceDataPointsCheckErrorMessage)
        {
        }
    }
}
