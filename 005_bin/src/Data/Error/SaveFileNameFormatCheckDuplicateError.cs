using System;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

//保存ファイル名フォーマット変更で保存ファイル名が重複している設定が存在した場合にエラーとする場合のエラー
namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// 保存ファイル名フォーマット変更で保存ファイル名が重複している設定が存在した場合にエラーとする場合のエラー
    /// </summary>
    public class SaveFileNameFormatCheckDuplicateError : DataManagerError
    {
        /// <summary>
        /// AppErrorが対象（0）+データエラー（5000）+SaveFileNameFormatCheckDuplicateErrorコード(376)
        /// </summary>
        private const UInt16 CLASS_CODE = 5376;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode"></param>
        public SaveFileNameFormatCheckDuplicateError(AppErrorCode _errorCode) :
            base(_errorCode, Resources.SaveFileNameFormatCheckDuplicateErrorMessage)
        {
        }
    }
}
