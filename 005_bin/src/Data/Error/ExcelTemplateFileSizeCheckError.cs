using System;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

//ExcelテンプレートファイルサイズチェックがNGとなった場合のエラー
namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// ExcelテンプレートファイルサイズチェックがNGとなった場合のエラー
    /// </summary>
    public class ExcelTemplateFileSizeCheckError : DataManagerError
    {
        /// <summary>
        /// AppErrorが対象（0）+データエラー（5000）+ExcelTemplateFileSizeCheckErrorコード(376)
        /// </summary>
        private const UInt16 CLASS_CODE = 5376;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode"></param>
        public ExcelTemplateFileSizeCheckError(AppErrorCode _errorCode) :
            base(_errorCode, Resources.ExcelTemplateFileSizeCheckErrorMessage)
        {
        }
    }
}
