/*
 * Defines an error whose title is built from a resource format string and the name of the item
 * that caused it. The base constructor gets a null message.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// デバイスデザインツール データ管理クラス._削除対象不適切メッセージ
    /// </summary>
    public class DeleteEventSettingDataIndexCheckError : DataManagerError
    {
        #region エラーコード
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 0x1500;

        #endregion

        /// <summary>
        /// デバイスデザインツール データ管理クラス._削除対象不適切メッセージの生成
        /// </summary>
        /// <param name="_errorCode">エラーコード</param>
        /// <param name="itemName">原因アイテム</param>
        public DeleteEventSettingDataIndexCheckError(AppErrorCode _errorCode, string itemName)
            : base(_errorCode, null)
        {
            // string.Format inserts the item name into the resource format, and a null name is
            // formatted as empty text.
            this._errorTitle = string.Format(Resources.DeleteEventSettingDataIndexCheckErrorMessageFormat, itemName);
        }

    }
}
