/*
 * An error whose title names the item whose FTP send option was found invalid. The item name is
 * placed into a resource format string, so the message names the offending item.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

//FTP送信する帳票データのFTP送信オプションが不正な値となった場合のエラー
namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// FTP送信する帳票データのFTP送信オプションが不正な値となった場合のエラー
    /// </summary>
    public class DeleteFtpDataIndexCheckError : DataManagerError
    {
        /// <summary>
        /// AppErrorが対象（0）+データエラー（5000）+DeleteFtpDataIndexCheckErrorFormatコード(376)
        /// </summary>
        private const UInt16 CLASS_CODE = 5376;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode"></param>
        public DeleteFtpDataIndexCheckError(AppErrorCode _errorCode, string itemName) :
            base(_errorCode, null)
        {
            // The base constructor gets a null title, which is then overwritten here. Example:
            // item name X gives the resource format with X placed into its {0} slot.
            _errorTitle = string.Format(Resources.DeleteFtpDataIndexCheckErrorMessageFormat, itemName);
        }
    }
}
