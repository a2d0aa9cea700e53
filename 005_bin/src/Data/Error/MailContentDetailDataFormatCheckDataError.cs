/*
 * Defines an error whose title is one of two resource format strings, chosen by mail type and
 * filled with a single argument.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// デバイスデザインツール データ管理クラス.メール内容詳細データまたはイベントメールデータフォーマットチェックのエラーメッセージ
    /// </summary>
    public class MailContentDetailDataFormatCheckDataError : DataManagerError
    {
        #region エラーコード
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 0x1500;

        #endregion

        /// <summary>
        /// デバイスデザインツール データ管理クラス.メール内容詳細データエラーメッセージの生成
        /// </summary>
        /// <param name="_errorCode">エラーコード</param>
        /// <param name="mailType">メール種別</param>
        /// <param name="arg1">エラー表示対象のSettingString名前またはイベントファイル名</param>
        public MailContentDetailDataFormatCheckDataError(AppErrorCode _errorCode, MailType mailType, string arg1)
            : base(_errorCode, string.Empty)
        {
            // Only MailType.EventMail selects the event-mail format, and every other mail type
            // uses the general one. Both branches replace the empty message passed to the base.
            if (mailType == MailType.EventMail)
            {
                this._errorTitle = string.Format(Resources.MailContentDetailDataFormatCheckEventMailDataErrorFormat, arg1);
            }
            else
            {
                // In both branches string.Format inserts arg1, and a null arg1 becomes empty text.
                this._errorTitle = string.Format(Resources.MailContentDetailDataFormatCheckDataErrorFormat, arg1);
            }
        }
    }
}
