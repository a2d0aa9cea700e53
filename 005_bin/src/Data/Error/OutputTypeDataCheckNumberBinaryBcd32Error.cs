using System;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

//出力形式データの数値（BIN/BCD 32bit）チェックがNGとなった場合のエラー
namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// 出力形式データの数値（BIN/BCD 32bit）チェックがNGとなった場合のエラー
    /// </summary>
    public class OutputTypeDataCheckNumberBinaryBcd32Error : DataManagerError
    {
        /// <summary>
        /// AppErrorが対象（0）+データエラー（5000）+OutputTypeDataCheckNumberBinaryBcd32Errorコード(376)
        /// </summary>
        private const UInt16 CLASS_CODE = 5376;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode"></param>
        public OutputTypeDataCheckNumberBinaryBcd32Error(AppErrorCode _errorCode) :
            base(_errorCode, Resources.OutputTypeDataCheckNumberBinaryBcd32ErrorMessage)
        {
        }
    }
}
