/*
 * An error whose title reports a failed format check of a tag in a mail content message. The text
 * passed as arg1 is placed into a resource format string.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

//メール内容電文中のTAG①～⑳のフォーマットチェックがNGとなった場合のエラー
namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
     /// <summary>
    /// メール内容電文中のTAG①～⑳のフォーマットチェックがNGとなった場合のエラー
    /// </summary>
    public class MailContentTagFormatCheckError : DataManagerError
    {
        /// <summary>
        /// AppErrorが対象（0）+データエラー（5000）+MailContentTagFormatCheckErrorコード(376)
        /// </summary>
        private const UInt16 CLASS_CODE = 5376;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode"></param>
        /// <param name="arg1"></param>
        public MailContentTagFormatCheckError(AppErrorCode _errorCode, 
                                              string arg1) :
            base(_errorCode, string.Empty)
        {
            // The base constructor gets an empty title, which this line replaces with the resource
            // format filled with arg1 in its {0} slot.
            _errorTitle = string.Format(Resources.MailContentTagFormatCheckErrorFormat, arg1);
        }
    }
}
