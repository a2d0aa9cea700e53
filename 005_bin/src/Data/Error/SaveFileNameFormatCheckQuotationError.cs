using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// デバイスデザインツール データ管理クラス.保存ファイル名フォーマットチェックの引用符エラーメッセージ
    /// </summary>
    public class SaveFileNameFormatCheckQuotationError : DataManagerError
    {

        #region エラーコード
        /// <summary>
        /// クラスコード
        /// </summary>
        private const UInt16 CLASS_CODE = 0x1500;

        #endregion

        /// <summary>
        /// デバイスデザインツール データ管理クラス.保存ファイル名フォーマットチェックの引用符メッセージの生成
        /// </summary>
        /// <param name="_errorCode">エラーコード</param>
        public SaveFileNameFormatCheckQuotationError(AppErrorCode _errorCode)
            : base(_errorCode, Resources.SaveFileNameFormatCheckQuotationErrorMessage)
        {
        }
    }
}
