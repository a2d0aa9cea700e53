/*
 * Builds the error for a mail content format check. The message text is a format string that has
 * the caller's string inserted, with a separate format for event mail.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using P = GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// エラー情報：メール内容確認形式に関する矛盾が見つかった。
    /// </summary>
    public class MailContentDetailDataFormatCheckTextError : DataManagerError
    {
        /// <summary>クラスコード</summary>
        private const UInt16 CLASS_CODE = 5376;

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode">発生事象情報</param>
        /// <param name="mailType">メールの種類区分</param>
        /// <param name="arg1">メッセージ埋め込み文字列</param>
        public MailContentDetailDataFormatCheckTextError(AppErrorCode _errorCode, MailType mailType, string arg1)
            : base(_errorCode, String.Empty)
        {
            // The empty string passed to the base is replaced here. EventMail uses the
            // event-specific format, and every other MailType uses the general one.
            if (mailType == MailType.EventMail)
            {
                // arg1 is the only format argument, so the resource may refer only to index {0}. A
                // higher index would make String.Format throw FormatException.
                _errorTitle = String.Format(P.Resources.MailContentDetailDataFormatCheckEventMailTextErrorFormat, arg1);
            }
            else
            {
                _errorTitle = String.Format(P.Resources.MailContentDetailDataFormatCheckTextErrorFormat, arg1);
            }
        }
        #endregion
    }
}
